/*
 * Runs a camera intro. Play logs analytics, triggers the camera animation, hides the play menu,
 * plays a sound and starts Follow. Follow hands the camera to SmoothFollow, shows the pause menu,
 * marks the player as started, then stops the Animator and sets TimeOver. Until TimeOver, Update
 * eases the fade image toward clear or black, depending on whether Fadeout or Fadein ran last.
 */
using System.Collections.Generic;
using System.Collections;
using Analytics;
using UnityEngine;
using UnityEngine.UI;

public class CamAnim : MonoBehaviour
{
	public GameObject target;

	public GameObject PauseMenu;

	private player playervar;

	public GameObject Playmenu;

	private Animator anim;

	private int Cam = Animator.StringToHash("FirstCamera");

	public GameObject FadeCanvas;

	public int StartTime;

	public Text StartTimeText;

	public float fadeSpeed;

	public bool fadein;

	public bool fadeout;

	public bool TimeOver;

	private void Start()
	{
		playervar = target.GetComponent<player>();
		anim = GetComponent<Animator>();
		PauseMenu.SetActive(false);
	}

	private void Update()
	{
		if (!TimeOver)
		{
			if (fadeout)
			{
				// Each frame covers fadeSpeed × deltaTime of the remaining gap, so the colour
				// nears its target but never reaches it exactly; at fadeSpeed 2 and 60 fps that is
				// about 3% per frame.
				FadeCanvas.GetComponent<Image>().color = Color.Lerp(FadeCanvas.GetComponent<Image>().color, Color.clear, fadeSpeed * Time.deltaTime);
			}
			if (fadein)
			{
				FadeCanvas.GetComponent<Image>().color = Color.Lerp(FadeCanvas.GetComponent<Image>().color, Color.black, fadeSpeed * Time.deltaTime);
			}
		}
	}

	public void Fadeout()
	{
		FadeCanvas.GetComponent<Image>().color = Color.black;
		fadeout = true;
		fadein = false;
      StartTimeText.gameObject.SetActive(false);
	}

	public void Fadein()
	{
		StartTimeText.gameObject.SetActive(true);
		FadeCanvas.GetComponent<Image>().color = Color.clear;
		fadein = true;
		fadeout = false;
		// Shows the value before decrementing, so a StartTime of 3 displays 3 and leaves 2 for the
		// next call.
		StartTimeText.text = string.Empty + StartTime;
		StartTime--;
		Debug.Log("Starttime" + StartTime);
	}

	public void Play()
	{
      Analytics.MonoSingleton<Flurry>.Instance.LogEvent("Game Play", new Dictionary<string, string>{
            {"Total", "Cycle"},
        });
		GoogleAnalyticsV3.instance.LogEvent("Game Play", "Total", "Cycle", 1);
		anim.SetTrigger(Cam);
		Playmenu.gameObject.SetActive(false);
		SoundManager.PlaySound(1, 0f);
		StartCoroutine(Follow());
	}

	private IEnumerator Follow()
	{
		// The waits add up, so SmoothFollow starts 6.1 s after Play, the pause menu appears at 6.9
		// s and the Animator stops at 9.9 s.
		yield return new WaitForSeconds(6.1f);
		gameObject.GetComponent<SmoothFollow>().enabled = true;
		yield return new WaitForSeconds(0.8f);
		PauseMenu.SetActive(true);
		playervar.PlayPressed = true;
		yield return new WaitForSeconds(3f);
		anim.enabled = false;
		TimeOver = true;
	}
}
