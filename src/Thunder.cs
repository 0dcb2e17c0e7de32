using UnityEngine;

public class Thunder : MonoBehaviour {



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") 
		{
			
			// Hidden at once. Destroy removes the object only at the end of this frame.
			GetComponent<Renderer>().enabled=false;

			Destroy(this.gameObject);
		}
	}
}
