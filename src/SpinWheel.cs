/*
 * Spins the wheel to a random stop over five seconds. TouchTap spends one PlayerPrefs ticket,
 * hides the coin objects, sets the static TicketReward flag and starts the Show coroutine. Show
 * drives the rotation from the curve and, when it finishes, sets spinningover, which Pointer reads
 * to pay the prize.
 */
using UnityEngine;
using System.Collections;

public class SpinWheel : MonoBehaviour {

	public bool spinning = false;
	public bool spinningover = false;

	public AnimationCurve curve;

	public static bool MouseUP;

	public static bool TicketReward;

	public MenuEventHandler MEnuEvent;

	public GameObject[] Coin;
	GameObject Coin1;
	Vector2 StartPos;
	Vector2 Endpos;
	public int diff;

	float dis=10f;
	float min=1f;
	int finid=-1;
	// Use this for initialization
	void Start () {

		spinning=false;
		spinningover=false;
		TicketReward=true;
	}
	
	// Update is called once per frame
	void Update () {

		// A Space press spins without spending a ticket.
		if (Input.GetKeyDown(KeyCode.Space) && !spinning){
			spinningover=false;
			StartCoroutine(Show());
		}
	}

	public void TouchTap()
	{
		if(!spinning)
		if(PlayerPrefs.GetInt("TicketCount")>0)
		{
			PlayerPrefs.SetInt("TicketCount",PlayerPrefs.GetInt("TicketCount")-1);
			MEnuEvent.SetTicketText();
			spinningover=false;
			MouseUP=true;
			foreach(GameObject go in Coin)
			{
				go.gameObject.SetActive(false);
			}
			Debug.Log("Mouse UP   "+this.gameObject.name);
			StartCoroutine(Show());
			TicketReward=true;
		}
		else
		{
			MEnuEvent.setPopUp("No tickets remaining. Buy more!");
		}


		
	}

	public IEnumerator Show()
	 {
		SoundManager.PlaySound(5,1);
		// The int overload of Random.Range excludes its upper bound, giving 1 to 16 sectors of
		// 22.5 degrees plus two full turns; e.g. 3 gives 787.5 degrees.
		float Angle = Random.Range(1, 17) * 22.5f + 720;
		Debug.Log("Angle>>>"+Angle);

		float time = 5f; //seconds
		spinning = true;
		
		float timer = 0.0f;
		float startAngle = 13;

		while(timer < time) {
			//to calculate rotation
			float endAngle = curve.Evaluate(timer / time) * Angle;
			transform.eulerAngles = new Vector3(0.0f, 0.0f, startAngle + endAngle);
			
			timer += Time.deltaTime;
			yield return null;
		}

		spinningover=true;
		spinning=false;
	}

}
