using UnityEngine;

namespace VacuumShaders.CurvedWorld.Demo
{
	[AddComponentMenu("VacuumShaders/Curved World/Demo/Classic Runner/Chunk Controller")]
	public class CW_Demo_ClassicRunner_ChunkController : MonoBehaviour 
	{
		public Transform lastChunk;

		/// <summary>
		/// Static handle to the latest instance. It is set again every frame and stays null until
		/// the first Start runs.
		/// </summary>
		public static CW_Demo_ClassicRunner_ChunkController get;

		// Use this for initialization
		void Start () 
		{
			get = this;
		}
		
		// Update is called once per frame
		void Update () 
		{
			get = this;
		}

		public Vector3 GetLastChunkPosition()
		{
			return lastChunk.position;
		}
	}
}
