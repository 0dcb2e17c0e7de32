/*
 * Each frame the static shield state is copied into the obstacle's collider trigger flags. With
 * the shield on, the player passes through and OnTriggerEnter fires instead of OnCollisionEnter. A
 * shielded hit sets Collided, and from then on Update flies the obstacle upward relative to the
 * main camera and turns it toward CameraMain. InitialPosition restores the pose saved in Start and
 * clears Collided.
 */
using UnityEngine;

public class Obstacle : MonoBehaviour {
	public float powerup = 120f;
	
	public float power = 60f;
	
	public float lowpower = 20f;
	
	public Vector3 InitialPos;
	
	public Vector3 InitialRot;
	
	public GameObject CameraMain;

	public bool Collided;

	public GameObject Collider; 

	private void Start(){
		
		InitialPos = transform.localPosition;
		InitialRot = transform.localEulerAngles;
		Collided = false;
	}

	private void Update(){

		if(Shield.ShieldOn){


			// Rock-tagged objects may carry several colliders, so all are switched; other tags use
			// only the first collider GetComponent returns.
			if(gameObject.tag == "Rock"){


				foreach(Collider cols in GetComponents<Collider>()){

					cols.isTrigger = true;
				}
			} else 
			{
				GetComponent<Collider>().isTrigger = true;
			}
			
		} 


		if(!Shield.ShieldOn){


			if(gameObject.tag == "Rock"){
				foreach(Collider cols in GetComponents<Collider>()){
					cols.isTrigger = false;
				}
			} else 
			{
				GetComponent<Collider>().isTrigger = false;
			}
		} 


		if(Collided == true){
			
			var targets = CameraMain.transform.position - transform.position;
			// Moves lowpower, 20 units per second, along the main camera's up axis.
			transform.Translate  ( Vector3.up*lowpower*Time.deltaTime, Camera.main.transform);
			transform.Rotate  ( Vector3.up*lowpower, Space.World);
			transform.Rotate  ( Vector3.back*lowpower, Space.World);
			
			// A maxRadiansDelta of 120 is larger than pi, so forward swings fully onto the camera
			// direction in one step; 0 keeps its length.
			var targetDirection = Vector3.RotateTowards(transform.forward, targets, powerup, 0.0f);
			transform.rotation = Quaternion.LookRotation(targetDirection);
			
			
		}
	}

	
	private void OnCollisionEnter(Collision collision){
		if (collision.gameObject.tag == "Player" )
		{
			if(!Shield.ShieldOn){
				// Without a shield the player meets a solid collider, and the obstacle jumps 3
				// units along its own up axis.
				transform.Translate  ( Vector3.up*3 );
				Debug.Log("collided");
			}
		}
		
	}
	
	private void OnTriggerEnter(Collider collision){
		if (collision.gameObject.tag == "Player"){
			
			
			if(Shield.ShieldOn){
				Collided = true;
				SoundManager.PlaySound(4, 1f);
			}
			
			// While player.Respawnbool is set, touching the player or a Collider-tagged object
			// deactivates the obstacle.
			if(player.Respawnbool){
				
				gameObject.SetActive(false);
				
			}
		}

		
		if(player.Respawnbool && (collision.gameObject.tag == "Collider")){
			
			gameObject.SetActive(false);
			
		}
	}

	/// <summary>
	/// Also catches Collider-tagged objects that were already overlapping when Respawnbool became
	/// true.
	/// </summary>
	private void OnTriggerStay(Collider other){
		if(player.Respawnbool && (other.gameObject.tag == "Collider")){
			
			gameObject.SetActive(false);
			
		}
	}

	private void InitialPosition(){

		Collided = false;
		transform.localPosition = InitialPos;
		transform.localEulerAngles = InitialRot;


	}
	
	
}
