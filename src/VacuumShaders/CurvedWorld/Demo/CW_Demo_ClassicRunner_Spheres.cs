/*
 * Moves a Rigidbody by direction per second on each physics step. Once it falls below y -10 or
 * passes behind z -20, it returns to a random x near the far end.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld.Demo
{
	[AddComponentMenu("VacuumShaders/Curved World/Demo/Classic Runner/Sphere")]
	[RequireComponent(typeof(Rigidbody))]
	public class CW_Demo_ClassicRunner_Spheres : MonoBehaviour 
	{
		public Vector3 direction;

		Rigidbody rigidBody;

		// Use this for initialization
		void Start () 
		{
			rigidBody = GetComponent<Rigidbody>();
		}
		
		// Update is called once per frame
		void FixedUpdate () 
		{
			rigidBody.MovePosition(transform.position + direction * Time.deltaTime);

			// E.g. at z -20.5 it jumps to an x in [-2, 2], y 10, z 75.
			if(transform.position.z < -20 || transform.position.y < -10)
			{
				transform.position = new Vector3(Random.Range(-2.0f, 2.0f), 10, 75);
			}
		}
	}
}
