/*
 * While the left mouse button is held, moves the object against the mouse motion, scaled by
 * moveSpeed.
 */
using UnityEngine;

namespace VacuumShaders.CurvedWorld.Demo
{
	[AddComponentMenu("VacuumShaders/Curved World/Demo/Camera Pan")]
	public class CW_Demo_Camera_Pan : MonoBehaviour 
	{
		public float moveSpeed = 1.0f;

		// Use this for initialization
		void Start () 
		{
			
		}
		
		// Update is called once per frame
		void Update () 
		{
			if (Input.GetMouseButton (0)) 
			{
				// Negating Mouse X moves the object opposite to the drag along its local right
				// axis. The vertical move uses the object's own up axis, applied in world space.
				transform.Translate(Vector3.right * -Input.GetAxis("Mouse X") * moveSpeed);
				transform.Translate(transform.up * - Input.GetAxis("Mouse Y") * moveSpeed, Space.World);
			}
			else if(Input.touchSupported && Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Moved)
			{

			}
		}
	}
}
