/*
 * Reloads the current scene when a Player-tagged 2D collider enters this trigger.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld.Demo
{
	[AddComponentMenu("VacuumShaders/Curved World/Demo/2D/Restart")]
	public class CW_Demo_2D_Restarter : MonoBehaviour 
	{
		void OnTriggerEnter2D(Collider2D other) 
		{
			if(other.tag == "Player")
			{
				Application.LoadLevel(Application.loadedLevelName);
			}
		}
	}
}
