using UnityEngine;

public class CFX_Demo_RotateCamera : MonoBehaviour
{
	public Transform rotationCenter;

	public float speed = 30f;

	/// <summary>
	/// Static, so one flag stops the orbit for every instance.
	/// </summary>
	public static bool rotating = true;

	private void Update()
	{
		if (CFX_Demo_RotateCamera.rotating)
		{
			base.transform.RotateAround(this.rotationCenter.position, Vector3.up, this.speed * Time.deltaTime);
		}
	}
}
