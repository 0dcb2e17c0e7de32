/*
 * A tutorial trigger that is removed at start when PlayerPrefs Tutorial is 0. On a Player hit
 * while Tutorial is 1, it raises only MenuEventHandler.TutorialUp, shows the arrow and sets
 * player.TutsPause.
 */
using UnityEngine;
using Debug=UnityEngine.Debug;
public class TutJump : MonoBehaviour {

	public GameObject RightArrow;

	public player playervar;
	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("Tutorial")==0)
		{

			Destroy(gameObject);
			
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider other){
		
		if(other.gameObject.tag=="Player")
		{
			Debug.Log("hit");


			if(PlayerPrefs.GetInt("Tutorial")==1)
			{
				Debug.Log("hit");
				MenuEventHandler.TutorialRight=false;

				MenuEventHandler.TutorialDown=false;

				MenuEventHandler.TutorialLeft=false;

				MenuEventHandler.TutorialUp=true;

				RightArrow.SetActive(true);

				player.TutsPause=true;

				// Of the three tutorial triggers, only this one clears Tutorial, which ends the
				// tutorial for later starts.
				PlayerPrefs.SetInt("Tutorial",0);

			}
		}
	}
}
