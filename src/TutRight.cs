/*
 * A tutorial trigger that is removed at start when PlayerPrefs Tutorial is 0. On a Player hit
 * while Tutorial is 1, it raises only MenuEventHandler.TutorialRight, shows the arrow and sets
 * player.TutsPause. It leaves Tutorial at 1, so it acts again on every hit.
 */
using UnityEngine;
using Debug=UnityEngine.Debug;
public class TutRight : MonoBehaviour {
	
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
			Debug.Log("hitouter");

			if(PlayerPrefs.GetInt("Tutorial")==1)
			{
				Debug.Log("hitinner");
				MenuEventHandler.TutorialRight=true;
				
				MenuEventHandler.TutorialDown=false;
				
				MenuEventHandler.TutorialLeft=false;
				
				MenuEventHandler.TutorialUp=false;
				
				RightArrow.SetActive(true);	

				player.TutsPause=true;
			}

			}
		
	}
}
