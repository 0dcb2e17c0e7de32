/*
 * Reacts only to solid collisions. When the player hits it with the shield on, Collided is set,
 * and each later frame it drifts up, forward and right in the main camera's axes while spinning
 * about world up.
 */
using UnityEngine;

public class Obstacleleft : MonoBehaviour {

	public GameObject target;

	public float powerup = 120f;

	public float power = 60f;

	public float lowpower = 20f;

	private player playervar;

	public bool Collided;

	private void Start(){

		// target must be assigned, or this lookup throws at start.
		playervar = target.GetComponent<player>();
		Collided = false;
	}

	private void Update(){


		if(Collided == true){

			transform.Translate( Vector3.up*power*Time.deltaTime, Camera.main.transform);
			transform.Translate( Vector3.forward*powerup*Time.deltaTime, Camera.main.transform);
			transform.Translate( Vector3.right*lowpower*Time.deltaTime, Camera.main.transform);
			// Not scaled by deltaTime, so the spin is 60 degrees per frame.
			transform.Rotate(Vector3.up*power, Space.World );
			
		}

	}

	private void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "Player" && Shield.ShieldOn == true )
		{


			Collided = true;
			
		}
		
	}



	
}
