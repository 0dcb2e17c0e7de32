/*
 * Loads the Demo scene through the shell and checks its sample scripts in one pass: the orbiting
 * and panning cameras, the moving spheres, key and animation-event handlers, a shader name, the
 * chunk controller's printed position and the restart trigger.
 */
using UnityEngine;
using VacuumShaders.CurvedWorld.Demo;
using Xunit;

public class DemoTests
{
    [Fact]
    public void Demo_scene_scripts_run()
    {
        Game.Start();
        Game.Run("load Demo", "wait 1");
        var cam = Host.Find("RotateCamera").transform.position;
        // After one second the camera sits 10 units from the vertical axis, and x = 8.66 puts it
        // about 30 degrees round from the x axis.
        Assert.Equal(10, new Vector3(cam.x, 0, cam.z).magnitude, 3);
        Assert.Equal(8.66f, cam.x, 1);
        Game.Run("drag 2 0");
        // A drag of +2 moves the pan camera to x = -2, against the drag.
        Assert.Equal(-2, Host.Find("PanCamera").transform.position.x, 3);
        Game.Run("load Demo", "wait 0.5");
        Assert.Equal(-10, Host.Find("Spheres").transform.position.z, 0);
        Game.Run("wait 0.6");
        // The spheres move from z = -10 at 0.5 s to past 60 by 1.1 s.
        Assert.True(Host.Find("Spheres").transform.position.z > 60);
        Assert.Equal(10, Host.Find("Spheres").transform.position.y);
        Game.Run("key UpArrow");
        Assert.Equal("Up", Game.Get<Animator>("Testanim").lastTrigger);
        Game.Run("click AnimationEventTestScript OnFootStep left");
        Assert.Equal("Footstep:left", Game.Get<GUIText>("footstepText").text);
        Assert.Equal("Talsarel/Dissolve", Game.Get<ShieldTex>("ShieldTex").shader1.name);
        Assert.Contains("(0.00, 0.00, 60.00)", Game.Run("click CW_Demo_ClassicRunner_ChunkController GetLastChunkPosition"));

        Game.Run("touch Restarter Player2D", "wait 0.1");
        Assert.Equal("Demo", Application.loadedLevelName);
        // Just after the reload the camera is back near x = 10, before it turns.
        Assert.True(Host.Find("RotateCamera").transform.position.x > 9.9f);
    }
}
