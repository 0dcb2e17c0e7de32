/*
 * Drives a three-lane runner: while PlayPressed is set, Update scores the run from forward
 * distance, pushes the body forward, slides it toward the chosen lane, and turns arrow keys or
 * single-finger swipes into lane changes, jumps and dives. Collision callbacks keep grounded and
 * the road-or-water state current. An unshielded hit on an obstacle or rock stops play, saves the
 * best score, shows a respawn menu after 0.5 seconds and schedules NoRespawn for 4 seconds later.
 * Respawn cancels that schedule and resumes play after a 3-second countdown. A car-selection
 * method must run first, because it assigns the animator that every trigger uses.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Prime31;

public class player : MonoBehaviour {

public bool     PlayPressed = false;

/// <summary>
/// Static, so it outlives a scene reload, and Start resets it. While it is true, UpdatePlayer stops
/// forward motion; any accepted key or swipe clears it.
/// </summary>
public static bool TutsPause;

/// <summary>
/// Forward speed in units per second. UpdatePlayer clamps it to 1..25, so this small starting value
/// becomes 1 on the first moving frame.
/// </summary>
public float    m_playerRunSpeed = 0.05f;

[SerializeField]
public GameObject   Playmenu;

public GameObject   GamePlayMenu;

public Transform    ObsParticle;

public Transform    RWParticle;

/// <summary>
/// Upward velocity added on each jump. DuckSpeed is the downward velocity added by a dive while
/// airborne.
/// </summary>
public float        Jumpdist = 7f;

public float        DuckSpeed = 15f;

public bool         grounded = true;

public bool         SkidmarkOn = true;

public float        PowerUpTime = 7f;

public float MoveTowSpeed;

public Text countText;
public Text CoinCount;
public Text countText2;
public Text CoinCount2;
public Text HighScore;
public Text TotalCoinText;
public Text TotalCoinDurationText;
public Text RespawnText;

public bool RespawnTimer = false;

public float RespawnStartTime;

public float Sliding_dist;

public GameObject RespawnCollider;

public static bool GameOverbool = false;

public GameObject RespawnMenu;

public GameObject CrashMenu;

public GameObject GameOver;

public GameObject TicketMenu;

public Image SaveMeCircle;

/// <summary>
/// Delay sets this 0.5 seconds after a crash. While it is true, Update fills SaveMeCircle at 0.3
/// per second, so from zero the circle is full after about 3.3 seconds, just before NoRespawn fires
/// 4 seconds after the crash.
/// </summary>
public bool SaveMeCirclebool = false;

/// <summary>
/// Minimum swipe length in screen pixels before a tracked touch counts as a gesture.
/// </summary>
private float     dis = 10f;
    /// <summary>
    /// Finger id of the touch being tracked for a swipe, with -1 meaning none. It goes back to -1
    /// as soon as one gesture fires, so each touch yields at most one action.
    /// </summary>
    private int       finid = -1;

public float CurrentPos;

/// <summary>
/// Screen position where the tracked touch began; the swipe offset is measured from here.
/// </summary>
private Vector2 StartPos;

 /// <summary>
 /// Each lane change clears the old flag and sets the neighbouring one in the same step. Starting
 /// with only MiddleLane true therefore keeps exactly one of the three lane flags true.
 /// </summary>
 public bool MiddleLane = true;
  /// <summary>
  /// Animator parameter hashes, computed once so SetTrigger does not hash the name on every call.
  /// The Water variants are used while BoatOnWater is true.
  /// </summary>
  int Left = Animator.StringToHash("Left");
  int Right = Animator.StringToHash("Right");
  int Jump = Animator.StringToHash("Jump");
  int Duck = Animator.StringToHash("Duck");

  int WaterLeft = Animator.StringToHash("WaterLeft");
  int WaterRight = Animator.StringToHash("WaterRight");
  int WaterJump = Animator.StringToHash("WaterJump");
  int WaterDuck = Animator.StringToHash("WaterDuck");

  int RoadIdle = Animator.StringToHash("Idle");
  int WaterIdle = Animator.StringToHash("WaterIdle");

  int RoadToWater = Animator.StringToHash("RoadToWater");
  int WaterToRoad = Animator.StringToHash("WaterToRoad");

  int FirstCamera = Animator.StringToHash("FirstCamera");
  int Crash = Animator.StringToHash("Crash");
  int WaterCrash = Animator.StringToHash("WaterCrash");

/// <summary>
/// Set on an unshielded obstacle hit and cleared by Respawn. While it is true, jumps and dives are
/// refused and DisplayScore also updates the best score.
/// </summary>
public bool Crashed = false;

public bool ShieldActivated = false;

public float TotalTime = 0;

/// <summary>
/// True from entering water (roadtowater trigger or Water collision) until touching a Road
/// collider. It selects the water animations and the wake effect.
/// </summary>
public bool BoatOnWater = false;

public GameObject Skidmark;
public GameObject SkidmarkYellow;
public GameObject WaterSkidmark;

public Vector3 spawn;

    private Rigidbody rb;

/// <summary>
/// Static. It is true from Respawn until FalseInASecond clears it 0.2 seconds later, and an
/// obstacle hit during that window turns RespawnCollider back on.
/// </summary>
public static bool Respawnbool = false;

public GameObject RightArrow;
public GameObject LeftArrow;
public GameObject UpArrow;
public GameObject DownArrow;

public int Score;
public int BestScore;

public int TicketCount;

    /// <summary>
    /// Coins picked up in this run. CoinCall adds one per Coin trigger, and GameOverState copies
    /// the count to CoinsCollected.
    /// </summary>
    public int count = 0;

public MenuEventHandler MenuEvent;

public PowerUp PowerUpVar;

public bool Leftlane;
public bool Rightlane;
public Vector3 LeftPos;
public Vector3 RightPos;
public Vector3 MiddlePos;
public bool JumpUp;

    int InterstitialVar;

public Animator ChildAnim;

    /// <summary>
    /// Resets the static flags, because static values survive the scene reload done by Replay. It
    /// also records the three lane positions at the start height and depth; only their x values
    /// differ.
    /// </summary>
    void Start()
    {
        GreenCar.SetActive(false);
        YellowCar.SetActive(false);
        QuadCar.SetActive(false);

        TutsPause = false;

        GameOverbool = false;

        Nitro.NitroOn = false;
        Magnet.MagnetOn = false;
        Shield.ShieldOn = false;

        PlayPressed = false;

        rb = GetComponent<Rigidbody>();

        count = 0;

        Score = 0;

        LeftPos = new Vector3(-4.12f, transform.position.y, transform.position.z);
        RightPos = new Vector3(0f, transform.position.y, transform.position.z);
        MiddlePos = new Vector3(-2.06f, transform.position.y, transform.position.z);
    }

    /// <summary>
    /// Within a frame, scoring and forward movement come first, then skid effects, lane sliding,
    /// keyboard input and touch input. The respawn countdown at the end runs even while play is
    /// stopped.
    /// </summary>
    void Update()
    {

if(SaveMeCirclebool)
{
    SaveMeCircle.fillAmount += 0.3f * Time.deltaTime;
}

if(PlayPressed)
{

        DisplayScore();

CurrentPos = transform.position.x;

if(PlayPressed)
{
        UpdatePlayer();
}

        // Shows road skid marks while grounded on land, the water wake while grounded on water,
        // and neither while airborne.
        if (grounded == true && !BoatOnWater)
        {
            Skidmark.gameObject.SetActive(true);
            WaterSkidmark.SetActive(false);
        }
        else if(BoatOnWater == true && grounded == true)
        {
            Skidmark.gameObject.SetActive(false);
            WaterSkidmark.SetActive(true);
        }
        else if (grounded == false)
        {
            Skidmark.gameObject.SetActive(false);
            WaterSkidmark.SetActive(false);
        }

// No line here clears lane, so after the first input x is pulled every frame toward the active
// lane centre (0, -2.16 or -4.12). Each frame closes 12*deltaTime of the remaining gap; at 60 fps
// that is 20%, so moving from -4.12 toward 0 reaches -3.30 after one frame.
if (lane == true && Rightlane)
{
transform.position = Vector3.Lerp(transform.position, new Vector3(0, transform.position.y, transform.position.z), 12f * Time.deltaTime);
}
if (lane == true && MiddleLane)
{
transform.position = Vector3.Lerp(transform.position, new Vector3(-2.16f, transform.position.y, transform.position.z), 12f * Time.deltaTime);
}
if (lane == true && Leftlane)
{
transform.position = Vector3.Lerp(transform.position, new Vector3(-4.12f, transform.position.y, transform.position.z), 12f * Time.deltaTime);
}

// Right is accepted only while TutorialRight allows it. Accepting it clears the tutorial pause,
// enables every direction and hides the right-arrow hint. From the middle the car moves right,
// from the left it returns to the middle, and in the right lane nothing happens; the turn
// animation plays only when grounded.
if(Input.GetKeyDown(KeyCode.RightArrow) && MenuEventHandler.TutorialRight == true)
{
    TutsPause = false;
    MenuEventHandler.TutorialDown = true;
    MenuEventHandler.TutorialLeft = true;
    MenuEventHandler.TutorialUp = true;
    MenuEventHandler.TutorialRight = true;

    RightArrow.SetActive(false);

        if (MiddleLane == true)
        {
            lane = true;
            Rightlane = true;
            MiddleLane = false;
            if (grounded)
            {

                if (BoatOnWater == false)
                    {
                        anim.SetTrigger(Right);
                    }
                else
                    {
                        anim.SetTrigger(WaterRight);
                    }
            }
          }
          else if (Leftlane == true)
          {
            Leftlane = false;
            MiddleLane = true;
            lane = true;
            if (grounded)
            {

                if (BoatOnWater == false)
                {
                    anim.SetTrigger(Right);
                }
                else
                {
                    anim.SetTrigger(WaterRight);
                }
            }
          }
}

// Mirrors the right-arrow handling: middle goes left, right returns to middle, and the left lane
// does nothing.
if(Input.GetKeyDown(KeyCode.LeftArrow) && MenuEventHandler.TutorialLeft == true)
{
    TutsPause = false;
    MenuEventHandler.TutorialDown = true;
    MenuEventHandler.TutorialLeft = true;
    MenuEventHandler.TutorialUp = true;
    MenuEventHandler.TutorialRight = true;

    LeftArrow.SetActive(false);

        if (MiddleLane == true)
        {
            MiddleLane = false;
            Leftlane = true;
            lane = true;
            if (grounded)
            {

                if (BoatOnWater == false)
                {
                    anim.SetTrigger(Left);
                }
                else
                {
                    anim.SetTrigger(WaterLeft);
                }
            }
        }
        else if (Rightlane == true)
        {
            Rightlane = false;
            MiddleLane = true;
            lane = true;
            if (grounded)
            {

                if (BoatOnWater == false)
                {
                    anim.SetTrigger(Left);
                }
                else
                {
                    anim.SetTrigger(WaterLeft);
                }
            }
        }
}


// A jump needs ground contact and no crash. grounded is cleared at once so a second press cannot
// stack more velocity before a landing collision sets it again.
if(Input.GetKeyDown(KeyCode.UpArrow) && grounded == true && !Crashed && MenuEventHandler.TutorialUp == true)
{
    TutsPause = false;
    MenuEventHandler.TutorialDown = true;
    MenuEventHandler.TutorialLeft = true;
    MenuEventHandler.TutorialUp = true;
    MenuEventHandler.TutorialRight = true;

    UpArrow.SetActive(false);

       grounded = false;

        rb.velocity += Vector3.up * Jumpdist;

        Skidmark.gameObject.SetActive(false);

        lane = true;

      // With one lane flag true, JumpTransition fires once on the child animator.
      if (MiddleLane == true)
      {
        ChildAnim.SetTrigger("JumpTransition");
      }
      if (Leftlane == true)
      {
        ChildAnim.SetTrigger("JumpTransition");
      }
      if (Rightlane == true)
      {
        ChildAnim.SetTrigger("JumpTransition");
      }

      if (BoatOnWater == false)
      {
        anim.SetTrigger(Jump);
      }
      else
      {
        anim.SetTrigger(WaterJump);
      }
}

// A dive works only while airborne and not crashed, and adds DuckSpeed downward; no tutorial flag
// gates it.
if(Input.GetKeyDown(KeyCode.DownArrow))
{

    if(grounded == false && Crashed == false)
    {
        rb.velocity += Vector3.down * DuckSpeed;
    }
}

/////////////////////////////IpodTouchShite/////////////////////////////

foreach (var touch in Input.touches)
                {
                    Vector2 fingerPos = touch.position;
                    // A touch starts being tracked only if none is tracked already, and other
                    // fingers are skipped. Once the tracked finger has moved more than dis pixels,
                    // the larger axis of the offset picks the gesture: (30, -5) is a right swipe
                    // and (4, -25) a dive.
                    if (touch.phase == TouchPhase.Began && finid == -1)
                    {
                        finid = touch.fingerId;
                        StartPos = fingerPos;
                    }
                    else
                    {
                        if (touch.fingerId != finid) continue;
                        var delta = fingerPos - StartPos;
                        if (touch.phase == TouchPhase.Moved && delta.magnitude > dis)
                        {
                            // Cleared before acting, so the rest of this touch is ignored and one
                            // swipe gives one action.
                            finid = -1;
                            if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y))
                            {
                                if (delta.x > 0)
                                {

// Same rules as the right-arrow key.
if(MenuEventHandler.TutorialRight == true)
{
    TutsPause = false;
    MenuEventHandler.TutorialDown = true;
    MenuEventHandler.TutorialLeft = true;
    MenuEventHandler.TutorialUp = true;
    MenuEventHandler.TutorialRight = true;

    RightArrow.SetActive(false);

        if (MiddleLane == true)
        {
            lane = true;
            Rightlane = true;
            MiddleLane = false;
            if (grounded)
            {

                if (BoatOnWater == false)
                    {
                        anim.SetTrigger(Right);
                    }
                else
                    {
                        anim.SetTrigger(WaterRight);
                    }
            }
          }
          else if (Leftlane == true)
          {
            Leftlane = false;
            MiddleLane = true;
            lane = true;
            if (grounded)
            {

                if (BoatOnWater == false)
                {
                    anim.SetTrigger(Right);
                }
                else
                {
                    anim.SetTrigger(WaterRight);
                }
            }
          }
}

                                }
                                else
                                {
                                    if (delta.x < 0)
                                    {
                                    // Same rules as the left-arrow key.
                                    if(MenuEventHandler.TutorialLeft == true)
{
    TutsPause = false;
    MenuEventHandler.TutorialDown = true;
    MenuEventHandler.TutorialLeft = true;
    MenuEventHandler.TutorialUp = true;
    MenuEventHandler.TutorialRight = true;

    LeftArrow.SetActive(false);

        if (MiddleLane == true)
        {
            MiddleLane = false;
            Leftlane = true;
            lane = true;
            if (grounded)
            {

                if (BoatOnWater == false)
                {
                    anim.SetTrigger(Left);
                }
                else
                {
                    anim.SetTrigger(WaterLeft);
                }
            }
        }
        else if (Rightlane == true)
        {
            Rightlane = false;
            MiddleLane = true;
            lane = true;
            if (grounded)
            {

                if (BoatOnWater == false)
                {
                    anim.SetTrigger(Left);
                }
                else
                {
                    anim.SetTrigger(WaterLeft);
                }
            }
        }
}    
                                    }
                                }
                            }
                            else
                            {
                                if (delta.y > 0)
                                {
                                    // Same rules as the up-arrow key.
                                    if(grounded == true && Crashed == false && MenuEventHandler.TutorialUp == true)
{
    TutsPause = false;
    MenuEventHandler.TutorialDown = true;
    MenuEventHandler.TutorialLeft = true;
    MenuEventHandler.TutorialUp = true;
    MenuEventHandler.TutorialRight = true;

    UpArrow.SetActive(false);

       grounded = false;

        rb.velocity += Vector3.up * Jumpdist;

        Skidmark.gameObject.SetActive(false);

        lane = true;

      if (MiddleLane == true)
      {
        ChildAnim.SetTrigger("JumpTransition");
      }
      if (Leftlane == true)
      {
        ChildAnim.SetTrigger("JumpTransition");
      }
      if (Rightlane == true)
      {
        ChildAnim.SetTrigger("JumpTransition");
      }

      if (BoatOnWater == false)
      {
        anim.SetTrigger(Jump);
      }
      else
      {
        anim.SetTrigger(WaterJump);
      }
}
                                    }
                                    else
                                    {
                                        // A downward swipe acts like the down-arrow dive.
                                        if(grounded == false && Crashed == false)
    {
        rb.velocity += Vector3.down * DuckSpeed;
    }
                                    }
                                }
                            }
                        else if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
                            finid = -1;
                    }
                }

/////////////////////////////End Shite/////////////////////////////

}

if (RespawnTimer == true)
{
    // Shows whole seconds left, truncated: 2.7 seconds displays 2, so the last second shows 0. The
    // countdown stops once the deadline passes.
    RespawnText.text = "" + (int)(RespawnStartTime - Time.time); 

    if(RespawnStartTime - Time.time <= 0)
    {
        RespawnTimer = false;
    }
}

 }

/// <summary>
/// Speed rises by 0.05 per second and is clamped to 1..25, so from 1 it takes 480 seconds to reach
/// 25. The move follows the object's own forward axis and stops while the tutorial pause is on.
/// </summary>
private void UpdatePlayer()
{
    if (PlayPressed == true && TutsPause == false)
    {
        m_playerRunSpeed += Time.deltaTime * 0.05f;
        m_playerRunSpeed = Mathf.Clamp(m_playerRunSpeed, 1, 25);
        transform.Translate(Vector3.forward * m_playerRunSpeed * Time.deltaTime);
    }
}

    /// <summary>
    /// Adds one coin to this run's count and refreshes the on-screen texts right away.
    /// </summary>
    private void CoinCall()
    {
        count = count + 1;
        DisplayScore();
    }

    /// <summary>
    /// Score is ten times the truncated value of z/2 + 39, so it moves in steps of 10: at z = 100
    /// it is 89 * 10 = 890, and at z = -78 it is 0. The coin totals read from PlayerPrefs show 0
    /// when the key is absent.
    /// </summary>
    public void DisplayScore()
    {

        Score = (int)(this.transform.position.z /2 + 39f) * 10;
        

        // The stored best score is compared and updated only after a crash.
        if(Crashed == true)
        {
            BestScoreMethod();
        }

        countText.text = "" + Score + " m";
        CoinCount.text = "" + count.ToString();

        countText2.text = "" + Score;
        HighScore.text = "" + BestScore.ToString();
        CoinCount2.text = "" + count.ToString();

        TotalCoinText.text = "" + PlayerPrefs.GetInt("TotalCoin");
        TotalCoinDurationText.text = "" + PlayerPrefs.GetInt("TotalCoin");
    }

    /// <summary>
    /// Leaves BestScore as the larger of Score and the stored best. It writes Score back only when
    /// Score is higher or nothing is stored yet.
    /// </summary>
    public void BestScoreMethod()
    {

            BestScore = Score;
            if (PlayerPrefs.HasKey("BestScore"))
            {
                BestScore = PlayerPrefs.GetInt("BestScore");
                if (Score > BestScore)
                {
                    PlayerPrefs.SetInt("BestScore", Score);
                    BestScore = Score;
                }
            }
            else
            {
                PlayerPrefs.SetInt("BestScore", Score);
            }

    }

    /// <summary>
    /// Runs on each unshielded crash. It copies this run's coins, updates the stored best score the
    /// same way BestScoreMethod does, refreshes the texts, makes sure a TicketCount key exists, and
    /// submits the score when online. The coin total is not saved here; NoRespawn adds
    /// CoinsCollected to it later.
    /// </summary>
    public void GameOverState()
    {

        CoinsCollected = count;

        // TotalCoins holds only this run's coins until NoRespawn adds the stored total.
        TotalCoins = CoinsCollected;
        Debug.Log("TotalCoinsGameOverState" + TotalCoins);

        BestScore = Score;
        if (PlayerPrefs.HasKey("BestScore"))
        {
            BestScore = PlayerPrefs.GetInt("BestScore");
            if (Score > BestScore)
            {
                PlayerPrefs.SetInt("BestScore", Score);
                BestScore = Score;
            }
        }
        else
        {
            PlayerPrefs.SetInt("BestScore", Score);
        }

        DisplayScore();
        // Writes the stored count back unchanged, or stores the field's current value when no key
        // exists yet.
        if (PlayerPrefs.HasKey("TicketCount"))
        {
            TicketCount = PlayerPrefs.GetInt("TicketCount");
            PlayerPrefs.SetInt("TicketCount", TicketCount);
        }
        else
        {
            PlayerPrefs.SetInt("TicketCount", TicketCount);
        }

        //////////////Google services////////////////

        if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            // Submits only when a carrier or local network is reachable and the player is signed
            // in.
            if (PlayGameServices.isSignedIn()) 
            {
                PlayGameServices.submitScore("LEADERBOARD_ID", Score);
            }
        }
    }

/// <summary>
/// Transition zones and coins are triggers. roadtowater switches to water mode and shows a splash
/// particle for 2 seconds. watertoroad only fires the animation; BoatOnWater turns false later, on
/// a Road collision. Passing through either transition also marks the car grounded.
/// </summary>
private void OnTriggerEnter(Collider collision)
{
    ////////Collider ResetTrigger Road & Water/////////
    if(collision.gameObject.tag == "watertoroad")
    {
        anim.SetTrigger(WaterToRoad);
    }

    if(collision.gameObject.tag == "roadtowater")
    {
        anim.SetTrigger(RoadToWater);
        BoatOnWater = true;
        RWParticle.gameObject.SetActive(true);
        // Invoke finds the method by name, so renaming RWFalse also requires changing this string.
        Invoke("RWFalse", 2f);
    }

    if(collision.gameObject.tag == "Coin")
    {
        CoinCall();
    }

    if(collision.gameObject.tag == "watertoroad" || collision.gameObject.tag == "roadtowater")
    {
            grounded = true;
    }
}

    /// <summary>
    /// Every collision sets grounded: true for road, water and transition surfaces, and false for
    /// anything else, obstacles included.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Road" || collision.gameObject.tag == "roadtowater" || collision.gameObject.tag == "Water" || collision.gameObject.tag == "watertoroad")
        {
            grounded = true;
        }
        else
        {
            grounded = false;
        }

        if (collision.gameObject.tag == "Obstacle" || collision.gameObject.tag == "Rock")
        {

          // With the shield on, the hit only reaches the checks below. Without it, the run ends
          // here.
          if (Shield.ShieldOn == false)
          {

            SoundManager.PlaySound(3, 1f);
            SaveMeCircle.fillAmount = 0f;


            GamePlayMenu.SetActive(true);

            ObsParticle.gameObject.SetActive(true);

            Magnet.MagnetOn = false;
            Nitro.NitroOn = false;
            Shield.ShieldOn = false;
            PlayPressed = false;

            ////////Crash Anim/////////

            anim.SetTrigger(Crash);
            ChildAnim.SetTrigger("CrashChild");

            Crashed = true;

            // Saves the best score before any menu appears.
            GameOverState();

            // Delay shows the respawn menu after 0.5 seconds. NoRespawn finishes the game over
            // after 4 seconds unless Respawn cancels it by name first.
            StartCoroutine(Delay());

            Invoke("NoRespawn", 4);

            PowerUpVar.MagnetIson = false;
            PowerUpVar.NitroIson = false;
            Magnet.MagnetOn = false;
            Nitro.NitroOn = false;
            PowerUpVar.MagnetObj.SetActive(false);
            PowerUpVar.NitroObj.SetActive(false);

//Analytics////////////////////////////

Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("GameOver", new Dictionary<string, string>() {{ "GameOver", "GameOverCanRespawn" }});
GoogleAnalyticsV3.instance.LogEvent("GameOver", "GameOver", "GameOverCanRespawn", 1);
//Analytics////////////////////////////
          }

          // During the 0.2 seconds after a respawn, any obstacle or rock hit, shielded or not,
          // turns RespawnCollider back on.
          if(Respawnbool == true)
          {
              RespawnCollider.SetActive(true);
          }
        }


        // Landing on a surface clears any pending transition triggers so a stale one cannot fire
        // later. It then sets the idle animation and water mode to match the surface.
        if (collision.gameObject.tag == "Road")
        {
            anim.ResetTrigger(RoadToWater);
            anim.ResetTrigger(WaterToRoad);
            anim.SetTrigger(RoadIdle);
            BoatOnWater = false;
        }

        if (collision.gameObject.tag == "Water")
        {
            anim.ResetTrigger(RoadToWater);
            anim.ResetTrigger(WaterToRoad);
            anim.SetTrigger(WaterIdle);
            BoatOnWater = true;
        }

    }

    /// <summary>
    /// Ends the run when no respawn came within 4 seconds. On phones it removes the banner and
    /// requests an interstitial. It then adds this run's coins to the stored total and opens the
    /// ticket menu if the player has tickets, otherwise the crash menu.
    /// </summary>
    private void NoRespawn()
    {

        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            AdMob.destroyBanner();
            AdMob.requestInterstital("IOS_INTERSTITIAL_AD_UNIT_ID", "ANDROID_INTERSTITIAL_AD_UNIT_ID");
        }

        if (PlayerPrefs.HasKey("TotalCoin"))
        {
            // For example, a stored 120 plus 15 collected this run gives 135.
            TotalCoins = PlayerPrefs.GetInt("TotalCoin") + CoinsCollected;
            PlayerPrefs.SetInt("TotalCoin", TotalCoins);
        }
        else
        {
            PlayerPrefs.SetInt("TotalCoin", CoinsCollected);
        }


        DisplayScore();
        RespawnMenu.gameObject.SetActive(false);

        if (PlayerPrefs.GetInt("TicketCount") > 0)
        {
            TicketMenu.gameObject.SetActive(true);
            MenuEvent.SetTicketText();

            //Analytics////////////////////////////

            Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("GameOver", new Dictionary<string, string>() {{ "GameOver", "GameOverNoRespawn" }});
            GoogleAnalyticsV3.instance.LogEvent("GameOver", "GameOver", "GameOverNoRespawn", 1);
            //Analytics////////////////////////////
        }
        else
        {
            CrashMenu.gameObject.SetActive(true);
            Debug.Log("NoRespawn");
        }
        MenuEventHandler.CoinAdd = false;
    }

    /// <summary>
    /// Resumes after a crash. RespawnCollider is enlarged to depth 90, and FalseInASecond shrinks
    /// it back to 20 and disables it after 0.2 seconds. Animation stays off and play stays stopped
    /// until FalseInFourSecond runs 3 seconds later, matching the countdown started here.
    /// </summary>
    public void Respawn()
    {
        GamePlayMenu.SetActive(false);
        RespawnMenu.gameObject.SetActive(false);

        RespawnCollider.GetComponent<Collider>().enabled = true;
        BoxCollider col = RespawnCollider.GetComponent<Collider>() as BoxCollider;
        col.size = new Vector3(11.71f, 6.15f, 90f);

        Debug.Log("Respawn");
        YStay = true;
        GameOver.gameObject.SetActive(false);
        // Stops the game over that was scheduled 4 seconds after the crash.
        CancelInvoke("NoRespawn");
        anim.enabled = false;
        Crashed = false;
        Respawnbool = true;
        StartCoroutine(FalseInFourSecond());
        StartCoroutine(FalseInASecond());

        RespawnTimer = true;
        RespawnStartTime = Time.time + 3;

        RespawnText.gameObject.SetActive(true);

        PowerUpVar.TexRespawn();
    }

    /// <summary>
    /// Starts with the yellow car's animator without toggling any car objects or the skid mark.
    /// </summary>
    public void Play()
    {

        anim = YellowAnim;
        Playmenu.gameObject.SetActive(false);
        anim.SetTrigger(FirstCamera);
Debug.Log("YellowAnim");
    }

    /// <summary>
    /// Each car method shows one car, hides the other two and binds anim to that car's animator,
    /// then fires the opening camera trigger.
    /// </summary>
    public void GreenPlayMethod()
    {

        GreenCar.SetActive(true);
        YellowCar.SetActive(false);
        QuadCar.SetActive(false);

        anim = GreenAnim;
        Playmenu.gameObject.SetActive(false);
        anim.SetTrigger(FirstCamera);

        // Only the green car sets CoinAdd; NoRespawn clears it.
        MenuEventHandler.CoinAdd = true;
    }

    public void YellowPlayMethod()
    {

        YellowCar.SetActive(true);
        GreenCar.SetActive(false);
        QuadCar.SetActive(false);

        anim = YellowAnim;
        Playmenu.gameObject.SetActive(false);
        anim.SetTrigger(FirstCamera);

        // The yellow car has its own skid mark object, so from now on Update toggles that one.
        Skidmark = SkidmarkYellow;
    }

    public void QuadPlayMethod()
    {

        QuadCar.SetActive(true);
        GreenCar.SetActive(false);
        YellowCar.SetActive(false);

        anim = QuadAnim;
        Playmenu.gameObject.SetActive(false);
        anim.SetTrigger(FirstCamera);
    }

public Animator GreenAnim;
public Animator YellowAnim;
public Animator QuadAnim;

public GameObject GreenCar;
public GameObject YellowCar;
public GameObject QuadCar;
  private Animator anim;

  public int CoinsCollected;
  public int TotalCoins;

    /// <summary>
    /// Reloads scene 0. Static fields keep their values across the load, which is why Start resets
    /// them.
    /// </summary>
    public void Replay()
    {
        Application.LoadLevel(0);
    }

public bool YStay = false;
public bool lane;

    /// <summary>
    /// Waits the same 3 seconds as the respawn countdown, then restarts play and both animators.
    /// </summary>
    IEnumerator FalseInFourSecond()
    {
        yield return new WaitForSeconds(3f);
        PlayPressed = true;
            anim.enabled = true;
            ChildAnim.enabled = true;
        YStay = false;
        RespawnText.gameObject.SetActive(false);
    }

        /// <summary>
        /// Shows the gameplay menu at once. After 0.2 seconds it ends the respawn window, shrinks
        /// RespawnCollider's box back to depth 20 and disables it.
        /// </summary>
        IEnumerator FalseInASecond()
    {
            GamePlayMenu.SetActive(true);

        yield return new WaitForSeconds(0.20f);

        Respawnbool = false;

        BoxCollider col = RespawnCollider.GetComponent<Collider>() as BoxCollider;
        col.size = new Vector3(11.71f, 6.15f, 20f);

        RespawnCollider.GetComponent<Collider>().enabled = false;
    }

        /// <summary>
        /// Lets the crash animation run for 0.5 seconds, then freezes both animators and opens the
        /// respawn menu with its filling timer circle.
        /// </summary>
        IEnumerator Delay()
    {
        yield return new WaitForSeconds(0.5f);
            ChildAnim.enabled = false;
            anim.enabled = false;
            ObsParticle.gameObject.SetActive(false);
            RespawnMenu.gameObject.SetActive(true);
            SaveMeCirclebool = true;
    }

    /// <summary>
    /// Hides the splash particle shown by the roadtowater trigger; it is called by name through
    /// Invoke.
    /// </summary>
    void RWFalse()
    {
        RWParticle.gameObject.SetActive(false);
    }
}
