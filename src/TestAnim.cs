using UnityEngine;

public class Testanim : MonoBehaviour {

		private Animator anim;
		/// <summary>
		/// Hashes are computed once. The Animator needs triggers named Up and Down.
		/// </summary>
		private int MoveUp = Animator.StringToHash("Up");
		private int MoveDown = Animator.StringToHash("Down");
		// Use this for initialization
		void Start ()
		{
				anim = GetComponent<Animator>();
		}
		
		// Update is called once per frame
		void Update ()
		{
				if (Input.GetKeyDown(KeyCode.UpArrow))
				{
						anim.SetTrigger(MoveUp);
				}
				if (Input.GetKeyDown(KeyCode.DownArrow))
				{
						anim.SetTrigger(MoveDown);
				}
		}
}
