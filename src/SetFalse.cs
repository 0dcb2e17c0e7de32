using UnityEngine;

// This script is used to deactivate the road and its children objects 

// when the road is out of the camera view
public class SetFalse : MonoBehaviour
{
    //Parent GameObject of the road
    public GameObject Parent;
    //Player GameObject
    public GameObject Player;

    // Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    //If Road is out of the camera view and behind the Player then tell the Parent to deactivate it
    void OnBecameInvisible()
    {
        // Only pieces behind the player are retired; one leaving view ahead, say z 120 with the
        // player at 80, stays active.
        if(Player.transform.position.z > transform.position.z)
        { 
            Parent.gameObject.SendMessage("InActive");
        }
    }
}
