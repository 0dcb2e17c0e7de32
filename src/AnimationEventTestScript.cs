/*
 * Handles an animation event by showing and logging the side string it receives.
 */
using UnityEngine;

public class AnimationEventTestScript : MonoBehaviour
{
	public GUIText footstepText;

	public void OnFootStep(string side)
	{
		footstepText.text = "Footstep:" + side;
		Debug.Log("Play footstep sound now! send from animation side:" + side);
	}
}
