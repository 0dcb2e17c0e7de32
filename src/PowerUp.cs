/*
 * Runs three timed power-ups (shield, magnet and nitro), their coin-bought upgrade levels and a
 * stock of shield charges, all kept in PlayerPrefs. Start reads the saved levels and lets
 * ShieldUpgrade, MagnetUpgrade and NitroUpgrade pick each effect's duration, drain rate and
 * progress bar image. Increase buys the next level and reruns the same method. The Logic methods
 * act on static on-flags held by the Shield, Magnet and Nitro classes: they swap the skin textures
 * on three shared materials and schedule the matching Stop method with Invoke. Update drains the
 * active bars each frame and turns a quick double tap into a shield activation paid from the
 * stored charges.
 */
using UnityEngine;
using UnityEngine.UI;
using Analytics;
using System.Collections.Generic;

public class PowerUp : MonoBehaviour {

	/// <summary>
	/// Panel that the buy and upgrade methods show when the saved coin total is below the price.
	/// </summary>
	public GameObject InsufficientCoins;
	public player playervar;
	/// <summary>
	/// Taps counted toward a double tap; Update resets this to 0 once ButtonCooler runs out.
	/// </summary>
	public int ButtonCount;
	/// <summary>
	/// Seconds left in the double-tap window. A first tap sets it to 0.3, and it is counted down
	/// each frame.
	/// </summary>
	public float ButtonCooler = .3f;
	
	public Text ShieldLeftText;
	public Text ShieldLeftPlayText;
	/// <summary>
	/// Shield charges as loaded in Start. Later spending and buying change only the PlayerPrefs key
	/// TotalShieldLeft, which the labels read directly.
	/// </summary>
	public int ShieldLeft;
	
	public GameObject PauseMenu;
	
	/// <summary>
	/// Upgrade levels 0 to 3, mirrored in the PlayerPrefs keys TotalMagnet, TotalShield and
	/// TotalNitro.
	/// </summary>
	public int MagnetCount;
	public int ShieldCount;
	public int NitroCount;
	
	public GameObject Cam;
	
	/// <summary>
	/// Shared materials whose _MainTex is swapped between normal, magnet and shield textures; nitro
	/// has no texture of its own.
	/// </summary>
	public Material BoatTex;		
	public Texture NormalTex;
	public Texture MagnetTex;
	public Texture ShieldTex;
	
	public Material QuadTex;		
	public Texture QuadNormalTex;
	public Texture QuadMagnetTex;
	public Texture QuadShieldTex;

	public Material GreenTex;		
	public Texture GreenNormalTex;
	public Texture GreenMagnetTex;
	public Texture GreenShieldTex;
	
	/// <summary>
	/// Seconds until the matching Stop method runs, set per level to 10, 15, 20 or 25.
	/// </summary>
	public float ShieldTimer = 10;
	public float NitroTimer = 10;
	public float MagnetTimer = 10;
	
	/// <summary>
	/// Bars that Update drains. Each one is reassigned by the Upgrade methods to the entry of the
	/// matching SliderImg array for the current level.
	/// </summary>
	public Image MagnetSlider;
	public Image NitroSlider;
	public Image ShieldSlider;
	
	/// <summary>
	/// Fill lost per second while the effect is on. At level 0, 0.1 per second over the 10 s timer
	/// empties the bar just as the effect ends.
	/// </summary>
	public float MinusShield = 0.1f;	
	public float MinusMagnet = 0.1f;	
	public float MinusNitro = 0.1f;	
	
	public GameObject MagnetObj;
	public GameObject ShieldObj;
	public GameObject NitroObj;
	
	/// <summary>
	/// One bar per level, indexed 0 to 3, so each array needs four entries.
	/// </summary>
	public Image[] MagnetSliderImg;
	public Image[] NitroSliderImg;
	public Image[] ShieldSliderImg;
	
	/// <summary>
	/// Level indicators, one per level 0 to 3; only the current one is shown.
	/// </summary>
	public Image[] IncreaseMagnetImg;
	public Image[] IncreaseNitroImg;
	public Image[] IncreaseShieldImg;
	
	/// <summary>
	/// Price labels. Entries 0 to 2 show while levels 0 to 2 are current, and entry 3 is shown only
	/// at the top level.
	/// </summary>
	public Text[] BuyShield;
	public Text[] BuyMagnet;
	public Text[] BuyNitro;	
	
	/// <summary>
	/// Local flags that make Update drain a bar. The Logic methods set them and the Stop methods
	/// clear them, separately from the static flags on the Shield, Magnet and Nitro classes.
	/// </summary>
	public bool MagnetIson;
	public bool NitroIson;
	public bool ShieldIson;
		
	// Use this for initialization
	void Start () {
		
		// Counts start at 0 so that a missing key is saved as level 0. When a key is missing, no
		// Upgrade method is called, and the timers, drain rates and bars keep their Inspector
		// values.
		ShieldCount = 0;
		MagnetCount = 0;
		NitroCount = 0;
	
		if(PlayerPrefs.HasKey("TotalShield")) {
			ShieldCount = PlayerPrefs.GetInt("TotalShield");
			ShieldUpgrade();
		}else {
			PlayerPrefs.SetInt("TotalShield",ShieldCount); 
		}
		
		if(PlayerPrefs.HasKey("TotalMagnet")) {
			MagnetCount = PlayerPrefs.GetInt("TotalMagnet");
			MagnetUpgrade();
		}else {
			PlayerPrefs.SetInt("TotalMagnet",MagnetCount); 
		}
		
		if(PlayerPrefs.HasKey("TotalNitro")) {
			NitroCount = PlayerPrefs.GetInt("TotalNitro");
			NitroUpgrade();
		}else {
			PlayerPrefs.SetInt("TotalNitro",NitroCount); 
		}		
		
		// TotalShieldLeft falls back to the Inspector value of ShieldLeft, which is saved on first
		// run.
		if(PlayerPrefs.HasKey("TotalShieldLeft")) {
			ShieldLeft = PlayerPrefs.GetInt("TotalShieldLeft");
		}else {
			PlayerPrefs.SetInt("TotalShieldLeft",ShieldLeft); 
		}
		
		// Each run begins with no effect showing: motion blur off and the three materials on their
		// normal textures.
		Cam.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;
		BoatTex.SetTexture("_MainTex", NormalTex);
		QuadTex.SetTexture("_MainTex", QuadNormalTex);		
		GreenTex.SetTexture("_MainTex", GreenNormalTex);
		
		ShieldLeftText.text = "" + ShieldLeft.ToString();
		ShieldLeftPlayText.text = "" + ShieldLeft.ToString();
		
	}
	
	// Update is called once per frame
	void Update () {
	// Each active bar loses its drain rate times the frame time. At level 2, 0.05 per second over
	// 20 s takes the fill from 1 to 0. At level 1, 0.07 per second over 15 s totals 1.05, so the
	// fill sits at 0 slightly before the stop fires.
	if(MagnetIson) {
	MagnetSlider.fillAmount-=Time.deltaTime*(MinusMagnet);
	}
	
	if(ShieldIson) {
	ShieldSlider.fillAmount-=Time.deltaTime*(MinusShield);
	}
	
	if(NitroIson) {
	NitroSlider.fillAmount-=Time.deltaTime*(MinusNitro);
	}
	
	
	// A first press opens a 0.3 s window and raises ButtonCount to 1, and a second press while
	// ButtonCooler is still above 0 counts as a double tap. Presses at 0 s and 0.2 s trigger it;
	// presses at 0 s and 0.4 s only restart the window.
	if(Input.GetMouseButtonDown(0)) {
	if(ButtonCooler > 0 && ButtonCount == 1) {
		Debug.Log("double tap"+playervar.PlayPressed);
	// A charge is spent only if one is stored, play has started, no shield is running and the
	// pause menu is hidden. Shield.ShieldOn must be set before LogicShield, which does nothing
	// while it is false.
	if(PlayerPrefs.GetInt("TotalShieldLeft") > 0 && playervar.PlayPressed && !Shield.ShieldOn && !PauseMenu.active) {
	PlayerPrefs.SetInt("TotalShieldLeft", PlayerPrefs.GetInt("TotalShieldLeft")-1);
	Shield.ShieldOn = true;		
	LogicShield();
	ShowShieldLeft();
	// The same event is sent to both Flurry and Google Analytics.
	MonoSingleton<Flurry>.Instance.LogEvent("GamePlay", new Dictionary<string, string>() { { "Power-Up", "Shield - Double Tap" }});
	GoogleAnalyticsV3.instance.LogEvent("GamePlay", "Power-Up", "Shield - Double Tap" , 1);
	}
	}else {
	ButtonCooler = 0.3f;
	ButtonCount+=1;
	}
	
	}
	
	// Once the window runs out the tap count resets, so a lone tap never pairs with a much later
	// one.
	if(ButtonCooler > 0) {
	ButtonCooler-=1*Time.deltaTime;
	}else {ButtonCount=0;}	
	
	}
	
	/// <summary>
	/// Puts the normal textures back and turns motion blur off. It does not touch the on-flags,
	/// timers or pending Invoke calls.
	/// </summary>
	public void TexRespawn() {
		BoatTex.SetTexture("_MainTex", NormalTex);
		QuadTex.SetTexture("_MainTex", QuadNormalTex);		
		GreenTex.SetTexture("_MainTex", GreenNormalTex);
		Cam.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;
		
	}
	
	
	/// <summary>
	/// Buys one shield charge for 500 coins from the saved coin total; with fewer coins it only
	/// shows the InsufficientCoins panel.
	/// </summary>
	public void BuyShieldMethod()
	{
		if(PlayerPrefs.GetInt("TotalCoin") >= 500) {
		PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin")-500);
		PlayerPrefs.SetInt("TotalShieldLeft", PlayerPrefs.GetInt("TotalShieldLeft")+1);
		ShieldLeftText.text = "" + PlayerPrefs.GetInt("TotalShieldLeft").ToString();
		ShowShieldLeft();
		
		playervar.DisplayScore();
		}else {
			InsufficientCoins.SetActive(true);
		}
	}
	
	/// <summary>
	/// Reads the charge count from PlayerPrefs rather than ShieldLeft, so both labels follow every
	/// spend and purchase.
	/// </summary>
	void ShowShieldLeft() {
		ShieldLeftText.text = "" + PlayerPrefs.GetInt("TotalShieldLeft").ToString();
		ShieldLeftPlayText.text = "" + PlayerPrefs.GetInt("TotalShieldLeft").ToString();
	}
	
	
	/// <summary>
	/// Renews a shield that is already on. The pending ShieldStop is cancelled first so the old
	/// schedule cannot end the renewed effect early. Then the level's timer and drain rate are
	/// reapplied, the bar is refilled and a fresh stop is scheduled. A level outside 0 to 3 matches
	/// no case, so the bar is not refilled, but a stop is still scheduled with the current
	/// ShieldTimer.
	/// </summary>
	void LogicAlreadyOnShield() {
	if(Shield.ShieldOn) {
	BoatTex.SetTexture("_MainTex", ShieldTex);
	QuadTex.SetTexture("_MainTex", QuadShieldTex);
	GreenTex.SetTexture("_MainTex", GreenShieldTex);
	ShieldIson = true;
	ShieldObj.SetActive(true);
	CancelInvoke("ShieldStop");
	// Same level table as ShieldUpgrade, but keyed on the ShieldCount field instead of the
	// PlayerPrefs key.
	switch (ShieldCount)
                {
                    case 0:
					MinusShield = 0.1f;
					ShieldTimer = 10;
					ShieldSlider.fillAmount = 1;
                        break;
                    case 1:
					MinusShield = 0.07f;
					ShieldTimer = 15;
					ShieldSlider.fillAmount = 1;
					Debug.Log("954");
                        break;
                    case 2:
					MinusShield = 0.05f;
					ShieldTimer = 20;
					ShieldSlider.fillAmount = 1;
                        break;
                    case 3:
					MinusShield = 0.04f;
					ShieldTimer = 25;
					ShieldSlider.fillAmount = 1;
					Debug.Log("Shield already case 3");
						break;
						}
	
	Invoke("ShieldStop", ShieldTimer);
	
	}	
	}
	
	/// <summary>
	/// Magnet renewal: it cancels the pending MagnetStop, restores the level's values, refills the
	/// bar and reschedules the stop.
	/// </summary>
	void LogicAlreadyOnMagnet() {
	if(Magnet.MagnetOn) {
	BoatTex.SetTexture("_MainTex", MagnetTex);
	QuadTex.SetTexture("_MainTex", QuadMagnetTex);
	GreenTex.SetTexture("_MainTex", GreenMagnetTex);	
	MagnetIson = true;
	MagnetObj.SetActive(true);
	CancelInvoke("MagnetStop");
	Debug.Log("MAgnet already on");
	switch (MagnetCount)
                {
                    case 0:
							MinusMagnet = 0.1f;
							MagnetTimer = 10;
							MagnetSlider.fillAmount = 1;
                        break;
                    case 1:
							MinusMagnet = 0.07f;
							MagnetTimer = 15;
							MagnetSlider.fillAmount = 1;
                        break;
                    case 2:
							MinusMagnet = 0.05f;
							MagnetTimer = 20;
							MagnetSlider.fillAmount = 1;
                        break;
                    case 3:
							MinusMagnet = 0.04f;
							MagnetTimer = 25;
							MagnetSlider.fillAmount = 1;
							Debug.Log("Magnet already case 3");
						break;
						}
	
	Invoke("MagnetStop", MagnetTimer);
	
	}	
	}
	
	/// <summary>
	/// Nitro renewal on the same pattern; motion blur is left as LogicNitro set it.
	/// </summary>
	void LogicAlreadyOnNitro() {
	if(Nitro.NitroOn) {
	CancelInvoke("NitroStop");
	NitroIson = true;
	NitroObj.SetActive(true);
	Debug.Log("Nitro already on");
	
	switch (NitroCount)
                {
                    case 0:
							MinusNitro = 0.1f;
							NitroTimer = 10;
							NitroSlider.fillAmount = 1;
                        break;
                    case 1:
							MinusNitro = 0.07f;
							NitroTimer = 15;
							NitroSlider.fillAmount = 1;
                        break;
                    case 2:
							MinusNitro = 0.05f;
							NitroTimer = 20;
							NitroSlider.fillAmount = 1;
                        break;
                    case 3:
							MinusNitro = 0.04f;
							NitroTimer = 25;
							NitroSlider.fillAmount = 1;
							Debug.Log("Nitro already case 3");
						break;
						}
	
	Invoke("NitroStop", NitroTimer);

	}	
	}
	
	/// <summary>
	/// Starts nitro only when Nitro.NitroOn is already set: motion blur goes on, the bar starts
	/// draining and NitroStop is scheduled after NitroTimer. The bar is not refilled here; it
	/// starts full because each Stop method leaves it at 1.
	/// </summary>
	void LogicNitro() {
	if(Nitro.NitroOn) {
	Cam.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = true;			
	NitroIson = true;
	NitroObj.SetActive(true);
	Invoke("NitroStop", NitroTimer);
	Debug.Log("Nitro on logic");
	
	}	
	}	
	
	/// <summary>
	/// Starts the shield when Shield.ShieldOn is set and switches all three materials to the shield
	/// textures. Whichever effect starts last decides the look.
	/// </summary>
	void LogicShield() {
	if(Shield.ShieldOn) {
	BoatTex.SetTexture("_MainTex", ShieldTex);
	QuadTex.SetTexture("_MainTex", QuadShieldTex);
	GreenTex.SetTexture("_MainTex", GreenShieldTex);
	ShieldIson = true;
	ShieldObj.SetActive(true);
	Debug.Log("Shield on");

	Invoke("ShieldStop", ShieldTimer);
	
	}	
	}	
	
	/// <summary>
	/// Starts the magnet when Magnet.MagnetOn is set, applies the magnet textures and schedules
	/// MagnetStop after MagnetTimer seconds.
	/// </summary>
	void LogicMagnet() {
	if(Magnet.MagnetOn) {
		Debug.Log("Magnet on");
	BoatTex.SetTexture("_MainTex", MagnetTex);		
	QuadTex.SetTexture("_MainTex", QuadMagnetTex);
	GreenTex.SetTexture("_MainTex", GreenMagnetTex);
	MagnetIson = true;
	MagnetObj.SetActive(true);
	Invoke("MagnetStop", MagnetTimer);
	}	
	}
	
	/// <summary>
	/// Ends nitro. It clears the static flag, turns motion blur off and refills the bar so the next
	/// run starts full. No texture changes, since nitro has no texture of its own.
	/// </summary>
	void NitroStop() {
	Nitro.NitroOn = false;
	Cam.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;	
	NitroIson = false;
	NitroObj.SetActive(false);
	Debug.Log("Nitro stop");
	
	NitroSlider.fillAmount = 1;
	}	
	
	/// <summary>
	/// Ends the shield. If the magnet is still on, the magnet textures are restored instead of the
	/// normal ones, so the two effects hand the look back to each other.
	/// </summary>
	void ShieldStop() {
	Shield.ShieldOn = false;
	if(!Magnet.MagnetOn) {
	BoatTex.SetTexture("_MainTex", NormalTex);
	QuadTex.SetTexture("_MainTex", QuadNormalTex);
	GreenTex.SetTexture("_MainTex", GreenNormalTex);
		Debug.Log("Shield stop MAgnet not on");
	}else {
	BoatTex.SetTexture("_MainTex", MagnetTex);
	QuadTex.SetTexture("_MainTex", QuadMagnetTex);
	GreenTex.SetTexture("_MainTex", GreenMagnetTex);
	Debug.Log("Shield stop Magnet on");
	}
	Debug.Log("Shield obj false");
	ShieldIson = false;
	ShieldObj.SetActive(false);
	ShieldSlider.fillAmount = 1;
	}
	
	/// <summary>
	/// Shield.ShieldOn is checked first, so a running shield keeps its textures. Magnet.MagnetOn is
	/// cleared only after that choice.
	/// </summary>
	void MagnetStop() {
	if(!Shield.ShieldOn) {
	BoatTex.SetTexture("_MainTex", NormalTex);
	QuadTex.SetTexture("_MainTex", QuadNormalTex);
	GreenTex.SetTexture("_MainTex", GreenNormalTex);
		Debug.Log("Magnet stop");
	}else {
	BoatTex.SetTexture("_MainTex", ShieldTex);
	QuadTex.SetTexture("_MainTex", QuadShieldTex);
	GreenTex.SetTexture("_MainTex", GreenShieldTex);
	Debug.Log("Magnet stop Shield on");

	}
	Debug.Log("MAgnet obj false");	
	Magnet.MagnetOn = false;
	MagnetIson = false;
	MagnetObj.SetActive(false);
	MagnetSlider.fillAmount = 1;
	}
	
	
	/// <summary>
	/// Buys the next level of the named power-up at 1000 coins for level 1, 2000 for level 2 and
	/// 4000 for level 3. At level 3, or with any other name, nothing happens. With 2500 coins and
	/// Magnet at level 1, the coins drop to 500 and Magnet becomes level 2.
	/// </summary>
	public void Increase(string PowerUP) {
	Debug.Log("PowerUP"+PowerUP);
	switch(PowerUP) {
	case "Shield":
	if(ShieldCount == 0) {
		if(PlayerPrefs.GetInt("TotalCoin") >= 1000) {
			PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin")-1000);
		ShieldCount+=1;
		// The level must be saved before ShieldUpgrade runs, because it reads the level back from
		// PlayerPrefs rather than from ShieldCount.
		PlayerPrefs.SetInt("TotalShield",ShieldCount);
		ShieldUpgrade();
		
		playervar.DisplayScore();
		Debug.Log("Shield>>>>>1>>");
		}else {
			InsufficientCoins.SetActive(true);
		}
	}else if(ShieldCount == 1) {
	if(PlayerPrefs.GetInt("TotalCoin") >= 2000) {
			PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin")-2000);
	ShieldCount+=1;
	PlayerPrefs.SetInt("TotalShield",ShieldCount);
	ShieldUpgrade();
	
	playervar.DisplayScore();
	Debug.Log("Shield>>>>>2>>");
		}else {
			InsufficientCoins.SetActive(true);
		}
	}else if(ShieldCount == 2) {
if(PlayerPrefs.GetInt("TotalCoin") >= 4000) {
			PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin")-4000);
		ShieldCount+=1;
		PlayerPrefs.SetInt("TotalShield",ShieldCount);
		ShieldUpgrade();
		
		playervar.DisplayScore();
		Debug.Log("Shield>>>>>3>>");
	}else {
			InsufficientCoins.SetActive(true);
		}
	}
	break;
	case "Magnet":
	if(MagnetCount == 0) {
		if(PlayerPrefs.GetInt("TotalCoin") >= 1000) {
		PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin")-1000);
		MagnetCount+=1;
		PlayerPrefs.SetInt("TotalMagnet",MagnetCount);
		MagnetUpgrade();
		
		playervar.DisplayScore();
		}else {
			InsufficientCoins.SetActive(true);
		}
	}else if(MagnetCount == 1) {
		if(PlayerPrefs.GetInt("TotalCoin") >= 2000) {
		PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin")-2000);
		MagnetCount+=1;
		PlayerPrefs.SetInt("TotalMagnet",MagnetCount);
		MagnetUpgrade();
		
		playervar.DisplayScore();
		}else {
			InsufficientCoins.SetActive(true);
		}
	}else if(MagnetCount == 2) {
		if(PlayerPrefs.GetInt("TotalCoin") >= 4000) {
		PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin")-4000);
		MagnetCount+=1;
		PlayerPrefs.SetInt("TotalMagnet",MagnetCount);
		MagnetUpgrade();		
		
		playervar.DisplayScore();
		}else {
			InsufficientCoins.SetActive(true);
		}
	}
	break;
	case "Nitro":
	if(NitroCount == 0) {
		if(PlayerPrefs.GetInt("TotalCoin") >= 1000) {
		PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin")-1000);
		NitroCount+=1;
		PlayerPrefs.SetInt("TotalNitro",NitroCount);
		NitroUpgrade();
		
		playervar.DisplayScore();
		}else {
		InsufficientCoins.SetActive(true);
		}
	}else if(NitroCount == 1) {
		if(PlayerPrefs.GetInt("TotalCoin") >= 2000) {
		PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin")-2000);
		NitroCount+=1;
		PlayerPrefs.SetInt("TotalNitro",NitroCount);
		NitroUpgrade();	
		
		playervar.DisplayScore();
		}else {
		InsufficientCoins.SetActive(true);
		}	
	}else if(NitroCount == 2) {
		if(PlayerPrefs.GetInt("TotalCoin") >= 4000) {
		PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin")-4000);
		NitroCount+=1;
		PlayerPrefs.SetInt("TotalNitro",NitroCount);
		NitroUpgrade();
		
		playervar.DisplayScore();
		}else {
		InsufficientCoins.SetActive(true);
		}
	}
	break;
	}
	}
	
	/// <summary>
	/// Applies the saved shield level. It sets the timer and drain rate, points ShieldSlider at
	/// that level's bar, and shows only that level's bar, indicator and price label. A saved value
	/// outside 0 to 3 changes nothing.
	/// </summary>
	public void ShieldUpgrade() {
	if(PlayerPrefs.GetInt("TotalShield") == 0) {
		MinusShield = 0.1f;
		ShieldTimer = 10;
		ShieldSlider = ShieldSliderImg[0];
		ShieldSliderImg[0].gameObject.SetActive(true);
		ShieldSliderImg[1].gameObject.SetActive(false);
		ShieldSliderImg[2].gameObject.SetActive(false);
		ShieldSliderImg[3].gameObject.SetActive(false);
		IncreaseShieldImg[0].gameObject.SetActive(true);
		IncreaseShieldImg[1].gameObject.SetActive(false);
		IncreaseShieldImg[2].gameObject.SetActive(false);
		IncreaseShieldImg[3].gameObject.SetActive(false);
		BuyShield[0].gameObject.SetActive(true);
		BuyShield[1].gameObject.SetActive(false);
		BuyShield[2].gameObject.SetActive(false);
	}else if(PlayerPrefs.GetInt("TotalShield") == 1) {
		MinusShield = 0.07f;
		ShieldTimer = 15;
		ShieldSlider = ShieldSliderImg[1];
		ShieldSliderImg[1].gameObject.SetActive(true);
		ShieldSliderImg[0].gameObject.SetActive(false);
		ShieldSliderImg[2].gameObject.SetActive(false);
		ShieldSliderImg[3].gameObject.SetActive(false);
		IncreaseShieldImg[1].gameObject.SetActive(true);
		IncreaseShieldImg[0].gameObject.SetActive(false);
		IncreaseShieldImg[2].gameObject.SetActive(false);
		IncreaseShieldImg[3].gameObject.SetActive(false);
		BuyShield[1].gameObject.SetActive(true);
		BuyShield[0].gameObject.SetActive(false);
		BuyShield[2].gameObject.SetActive(false);
	}else if(PlayerPrefs.GetInt("TotalShield") == 2) {
		MinusShield = 0.05f;
		ShieldTimer = 20;
		ShieldSlider = ShieldSliderImg[2];
		ShieldSliderImg[2].gameObject.SetActive(true);
		ShieldSliderImg[0].gameObject.SetActive(false);
		ShieldSliderImg[1].gameObject.SetActive(false);
		ShieldSliderImg[3].gameObject.SetActive(false);
		IncreaseShieldImg[2].gameObject.SetActive(true);
		IncreaseShieldImg[0].gameObject.SetActive(false);
		IncreaseShieldImg[1].gameObject.SetActive(false);
		IncreaseShieldImg[3].gameObject.SetActive(false);
		BuyShield[2].gameObject.SetActive(true);
		BuyShield[0].gameObject.SetActive(false);
		BuyShield[1].gameObject.SetActive(false);
	}else if(PlayerPrefs.GetInt("TotalShield") == 3) {
		MinusShield = 0.04f;
		ShieldTimer = 25;
		ShieldSlider = ShieldSliderImg[3];
		ShieldSliderImg[3].gameObject.SetActive(true);
		ShieldSliderImg[0].gameObject.SetActive(false);
		ShieldSliderImg[1].gameObject.SetActive(false);
		ShieldSliderImg[2].gameObject.SetActive(false);
		IncreaseShieldImg[3].gameObject.SetActive(true);
		IncreaseShieldImg[0].gameObject.SetActive(false);
		IncreaseShieldImg[1].gameObject.SetActive(false);
		IncreaseShieldImg[2].gameObject.SetActive(false);
		BuyShield[2].gameObject.SetActive(false);
		BuyShield[0].gameObject.SetActive(false);
		BuyShield[1].gameObject.SetActive(false);
		BuyShield[3].gameObject.SetActive(true);
		
	}	
	}

	/// <summary>
	/// Magnet version of ShieldUpgrade, with the same timers, drain rates and array layout.
	/// </summary>
	public void MagnetUpgrade() {
	if(PlayerPrefs.GetInt("TotalMagnet") == 0) {
		MinusMagnet = 0.1f;
		MagnetTimer = 10;
		MagnetSlider = MagnetSliderImg[0];
		MagnetSliderImg[0].gameObject.SetActive(true);
		MagnetSliderImg[1].gameObject.SetActive(false);
		MagnetSliderImg[2].gameObject.SetActive(false);
		MagnetSliderImg[3].gameObject.SetActive(false);
		IncreaseMagnetImg[0].gameObject.SetActive(true);
		IncreaseMagnetImg[1].gameObject.SetActive(false);
		IncreaseMagnetImg[2].gameObject.SetActive(false);
		IncreaseMagnetImg[3].gameObject.SetActive(false);
		BuyMagnet[0].gameObject.SetActive(true);
		BuyMagnet[1].gameObject.SetActive(false);
		BuyMagnet[2].gameObject.SetActive(false);
	}else if(PlayerPrefs.GetInt("TotalMagnet") == 1) {
		MinusMagnet = 0.07f;
		MagnetTimer = 15;
		MagnetSlider = MagnetSliderImg[1];
		MagnetSliderImg[1].gameObject.SetActive(true);
		MagnetSliderImg[0].gameObject.SetActive(false);
		MagnetSliderImg[2].gameObject.SetActive(false);
		MagnetSliderImg[3].gameObject.SetActive(false);
		IncreaseMagnetImg[1].gameObject.SetActive(true);
		IncreaseMagnetImg[0].gameObject.SetActive(false);
		IncreaseMagnetImg[2].gameObject.SetActive(false);
		IncreaseMagnetImg[3].gameObject.SetActive(false);
		BuyMagnet[1].gameObject.SetActive(true);
		BuyMagnet[0].gameObject.SetActive(false);
		BuyMagnet[2].gameObject.SetActive(false);
	}else if(PlayerPrefs.GetInt("TotalMagnet") == 2) {
		MinusMagnet = 0.05f;
		MagnetTimer = 20;
		MagnetSlider = MagnetSliderImg[2];
		MagnetSliderImg[2].gameObject.SetActive(true);
		MagnetSliderImg[0].gameObject.SetActive(false);
		MagnetSliderImg[1].gameObject.SetActive(false);
		MagnetSliderImg[3].gameObject.SetActive(false);
		IncreaseMagnetImg[2].gameObject.SetActive(true);
		IncreaseMagnetImg[0].gameObject.SetActive(false);
		IncreaseMagnetImg[1].gameObject.SetActive(false);
		IncreaseMagnetImg[3].gameObject.SetActive(false);
		BuyMagnet[2].gameObject.SetActive(true);
		BuyMagnet[0].gameObject.SetActive(false);
		BuyMagnet[1].gameObject.SetActive(false);
	}else if(PlayerPrefs.GetInt("TotalMagnet") == 3) {
		MinusMagnet = 0.04f;
		MagnetTimer = 25;
		MagnetSlider = MagnetSliderImg[3];
		MagnetSliderImg[3].gameObject.SetActive(true);
		MagnetSliderImg[0].gameObject.SetActive(false);
		MagnetSliderImg[1].gameObject.SetActive(false);
		MagnetSliderImg[2].gameObject.SetActive(false);
		IncreaseMagnetImg[3].gameObject.SetActive(true);
		IncreaseMagnetImg[0].gameObject.SetActive(false);
		IncreaseMagnetImg[1].gameObject.SetActive(false);
		IncreaseMagnetImg[2].gameObject.SetActive(false);
		BuyMagnet[2].gameObject.SetActive(false);
		BuyMagnet[0].gameObject.SetActive(false);
		BuyMagnet[1].gameObject.SetActive(false);
		BuyMagnet[3].gameObject.SetActive(true);
	}	
	}

	/// <summary>
	/// Nitro version of ShieldUpgrade. The NitroSlider it selects is the bar Update drains while
	/// NitroIson is true.
	/// </summary>
	public void NitroUpgrade() {
	if(PlayerPrefs.GetInt("TotalNitro") == 0) {
		MinusNitro = 0.1f;
		NitroTimer = 10;
		NitroSlider = NitroSliderImg[0];
		NitroSliderImg[0].gameObject.SetActive(true);
		NitroSliderImg[1].gameObject.SetActive(false);
		NitroSliderImg[2].gameObject.SetActive(false);
		NitroSliderImg[3].gameObject.SetActive(false);
		
		IncreaseNitroImg[0].gameObject.SetActive(true);
		IncreaseNitroImg[1].gameObject.SetActive(false);
		IncreaseNitroImg[2].gameObject.SetActive(false);
		IncreaseNitroImg[3].gameObject.SetActive(false);
		
		BuyNitro[0].gameObject.SetActive(true);
		BuyNitro[1].gameObject.SetActive(false);
		BuyNitro[2].gameObject.SetActive(false);
	}else if(PlayerPrefs.GetInt("TotalNitro") == 1) {
		MinusNitro = 0.07f;
		NitroTimer = 15;
		NitroSlider = NitroSliderImg[1];
		NitroSliderImg[1].gameObject.SetActive(true);
		NitroSliderImg[0].gameObject.SetActive(false);
		NitroSliderImg[2].gameObject.SetActive(false);
		NitroSliderImg[3].gameObject.SetActive(false);
		
		IncreaseNitroImg[1].gameObject.SetActive(true);
		IncreaseNitroImg[0].gameObject.SetActive(false);
		IncreaseNitroImg[2].gameObject.SetActive(false);
		IncreaseNitroImg[3].gameObject.SetActive(false);
		
		BuyNitro[1].gameObject.SetActive(true);
		BuyNitro[0].gameObject.SetActive(false);
		BuyNitro[2].gameObject.SetActive(false);
	}else if(PlayerPrefs.GetInt("TotalNitro") == 2) {
		MinusNitro = 0.05f;
		NitroTimer = 20;
		NitroSlider = NitroSliderImg[2];
		NitroSliderImg[2].gameObject.SetActive(true);
		NitroSliderImg[0].gameObject.SetActive(false);
		NitroSliderImg[1].gameObject.SetActive(false);
		NitroSliderImg[3].gameObject.SetActive(false);
		IncreaseNitroImg[2].gameObject.SetActive(true);
		IncreaseNitroImg[0].gameObject.SetActive(false);
		IncreaseNitroImg[1].gameObject.SetActive(false);
		IncreaseNitroImg[3].gameObject.SetActive(false);
		
		BuyNitro[2].gameObject.SetActive(true);
		BuyNitro[0].gameObject.SetActive(false);
		BuyNitro[1].gameObject.SetActive(false);
	}else if(PlayerPrefs.GetInt("TotalNitro") == 3) {
		MinusNitro = 0.04f;
		NitroTimer = 25;
		NitroSlider = NitroSliderImg[3];
		NitroSliderImg[3].gameObject.SetActive(true);
		NitroSliderImg[0].gameObject.SetActive(false);
		NitroSliderImg[1].gameObject.SetActive(false);
		NitroSliderImg[2].gameObject.SetActive(false);
		IncreaseNitroImg[3].gameObject.SetActive(true);
		IncreaseNitroImg[0].gameObject.SetActive(false);
		IncreaseNitroImg[1].gameObject.SetActive(false);
		IncreaseNitroImg[2].gameObject.SetActive(false);
		BuyNitro[2].gameObject.SetActive(false);
		BuyNitro[0].gameObject.SetActive(false);
		BuyNitro[1].gameObject.SetActive(false);
		BuyNitro[3].gameObject.SetActive(true);
	}	
	}
}
