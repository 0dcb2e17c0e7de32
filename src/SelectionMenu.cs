/*
 * Runs a three-vehicle selection menu in which a green vehicle sits in the middle, a yellow one is
 * reached with Right and a quad with Left. Update turns a horizontal swipe into a Left or Right
 * call. Those methods decide what to do from the exact x position of this transform, fire an
 * Animator trigger and swap which specs, lock, play and button objects are shown. Lock state lives
 * in PlayerPrefs under YellowKey and QuadKey, where 1 means locked. SelectionClick unlocks through
 * coins, in-app purchase or a rewarded video, and the UnLock methods update the view.
 */
using System;
using System.Collections.Generic;
using Analytics;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using Random = UnityEngine.Random;

public class SelectionMenu : MonoBehaviour {

    public GameObject RightArrow;
    public GameObject LeftArrow;
    public MenuEventHandler MenuHandler;
    public GameObject GreenPlay;
    public GameObject YellowLock;
    public GameObject YellowPlay;
    public GameObject QuadLock;
    public GameObject QuadPlay;

    /// <summary>
    /// Button groups switched on and off as whole sets, together with their vehicle's view and lock
    /// state.
    /// </summary>
    public GameObject[] GreenButtons;
    public GameObject[] YellowButtons;
    public GameObject[] QuadButtons;
    public GameObject GreenSpecs;
    public GameObject YellowSpecs;
    public GameObject QuadSpecs;

    /// <summary>
    /// Copied from PlayerPrefs in Awake when the key exists; Right, Left and SelectionClick read
    /// and write PlayerPrefs directly rather than these fields.
    /// </summary>
    public int YellowKey;
    public int QuadKey;

    private Animator anim;

    public GameObject PlayMenu;
    public GameObject IncreaseMenu;
    public GameObject InAppMenu;
    public GameObject PopMenu;
    public GameObject Settings;

    /// <summary>
    /// Screen position where the tracked finger touched down; the swipe vector is measured from
    /// here.
    /// </summary>
    private Vector2 StartPos;

    /// <summary>
    /// Minimum swipe length, in screen pixels, before a move counts as a swipe.
    /// </summary>
    private float dis = 20;
    /// <summary>
    /// Finger id of the touch being tracked, or -1 when none is; only one finger is followed at a
    /// time.
    /// </summary>
    private int finid = -1;

    /// <summary>
    /// Makes sure both lock keys exist in PlayerPrefs before any menu code reads them; a missing
    /// key is created as 1, so a fresh install starts with both vehicles locked.
    /// </summary>
    void Awake()
    {
        anim = GetComponent<Animator>();
        //result initialisation
        #region Yellow Result
        if (PlayerPrefs.HasKey("YellowKey"))
        {
            YellowKey = PlayerPrefs.GetInt("YellowKey");
            // Writes back the value just read, so the stored key is unchanged.
            PlayerPrefs.SetInt("YellowKey", PlayerPrefs.GetInt("YellowKey"));
            Debug.Log("YellowKey 2");

        }
        else
        {
            Debug.Log("YellowKey 1");
            // The field keeps its Inspector value in this branch; only the stored key is set.
            PlayerPrefs.SetInt("YellowKey", 1);

        }
        #endregion

        #region Quad Result
        // Same handling as the yellow key, applied to the quad key.
        if (PlayerPrefs.HasKey("QuadKey"))
        {
            QuadKey = PlayerPrefs.GetInt("QuadKey");
            PlayerPrefs.SetInt("QuadKey", PlayerPrefs.GetInt("QuadKey"));
            Debug.Log("QuadKey 2");

        }
        else
        {
            Debug.Log("QuadKey 1");
            PlayerPrefs.SetInt("QuadKey", 1);

        }
        #endregion


    }

    /// <summary>
    /// Removes the AdMob banner every time this menu becomes enabled, not only on the first load.
    /// </summary>
    void OnEnable()
    {
        AdMob.destroyBanner();


    }
    /// <summary>
    /// Tracks one finger per gesture and, once it has moved more than dis pixels mostly sideways,
    /// treats it as a swipe; the loop stops after a swipe fires, so one frame triggers at most one
    /// move.
    /// </summary>
    void Update()
    {

        foreach (var t in Input.touches)
        {
            // Swipes are only read while the play menu is open and none of the increase, in-app,
            // pop-up or settings panels are active.
            if (PlayMenu.active==true && IncreaseMenu.active==false && InAppMenu.active==false &&
                PopMenu.active==false && Settings.active==false)
            {

                Vector2 pos = t.position;

                // A new touch starts tracking only when no finger is tracked; a second finger's
                // Began falls to the else branch, fails the id check and is ignored.
                if (t.phase == TouchPhase.Began && finid == -1)
                {
                    finid = t.fingerId;
                    StartPos = pos;
                }
                else
                {
                    if (t.fingerId == finid)
                    {
                        Vector2 distance = pos - StartPos;

                        // Example: start (100, 200) and now (130, 210) give (30, 10), length about
                        // 31.6, above 20, and horizontal because 30 > 10, so Left runs. A mostly
                        // vertical swipe clears the tracked finger but calls nothing.
                        if (t.phase == TouchPhase.Moved && distance.magnitude > dis)
                        {

                            // Cleared before the direction test so the same finger cannot trigger
                            // a second move; a new Began is needed.
                            finid = -1;
                            if (Mathf.Abs(distance.x) > Mathf.Abs(distance.y))
                            {
                                // A swipe toward positive x, rightward on screen, calls Left, and
                                // a swipe toward negative x calls Right.
                                if (distance.x > 0)
                                {
                                    Left();
                                    break;
                                }
                                if (distance.x < 0)
                                {
                                    Right();
                                    break;
                                }

                            }

                        }
                        else
                        {
                            //stop touch if cancelled or ended;
                            if (t.phase == TouchPhase.Canceled || t.phase == TouchPhase.Ended)
                            {
                                // Lets the next touch start a new gesture when the tracked finger
                                // lifts without having swiped far enough.
                                finid = -1;
                            }
                        }
                    }
                }

            }
            else
            {
                // While an overlay is open the touch's Ended is not seen, so tracking is dropped.
                finid = -1;
            }
        }
    }


    /// <summary>
    /// Picks its action from the exact x of this transform: from -27.52 it moves to the yellow
    /// view, from -32.26 it returns from the quad view to green. Any other x, for example
    /// mid-animation, does nothing. Both tests use exact float equality, so the animation must
    /// leave the transform exactly at these values. The animator moves the transform over later
    /// frames, so within one call at most one branch matches.
    /// </summary>
    public void Right()
    {
        if (transform.position.x == -27.52f)
        {
            Debug.Log("Right");
            anim.SetTrigger("MainMenuRight");
            RightArrow.SetActive(false);
            GreenSpecs.SetActive(false);
            YellowSpecs.SetActive(true);

            GreenPlay.SetActive(false);
            QuadPlay.SetActive(false);



            foreach (var t in YellowButtons)
            {
                t.gameObject.SetActive(true);
            }
            foreach (var t in GreenButtons)
            {
                t.gameObject.SetActive(false);
            }
            // 1 is the locked value written by Awake; any other value shows the play button
            // through UnLockYellow.
            if (PlayerPrefs.GetInt("YellowKey") == 1)
            {

                YellowLock.SetActive(true);
                YellowPlay.SetActive(false);
            }
            else
            {
                UnLockYellow();
            }
        }

        // Returning from quad to green hides all lock and play objects except green's play button.
        if (transform.position.x == -32.26f)
        {

            LeftArrow.SetActive(true);
            anim.SetTrigger("MainMenuLeftReturn");
            GreenSpecs.SetActive(true);
            QuadSpecs.SetActive(false);
            GreenPlay.SetActive(true);
            QuadPlay.SetActive(false);
            YellowPlay.SetActive(false);
            QuadLock.SetActive(false);
            YellowLock.SetActive(false);

            foreach (var t in GreenButtons)
            {
                t.gameObject.SetActive(true);
            }
            foreach (var t in QuadButtons)
            {
                t.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Mirror of Right: from -27.52 it moves to the quad view, from -22.87 it returns from the
    /// yellow view to green, and any other x does nothing.
    /// </summary>
    public void Left()
    {
        if (transform.position.x == -27.52f)
        {
            Debug.Log("Left");
            anim.SetTrigger("MainMenuLeft");
            LeftArrow.SetActive(false);
            GreenSpecs.SetActive(false);
            QuadSpecs.SetActive(true);
            GreenPlay.SetActive(false);
            YellowPlay.SetActive(false);

            foreach (var t in GreenButtons)
            {
                t.gameObject.SetActive(false);
            }
            foreach (var t in QuadButtons)
            {
                t.gameObject.SetActive(true);
            }

            // Same lock rule as the yellow branch of Right, read from QuadKey.
            if (PlayerPrefs.GetInt("QuadKey") == 1)
            {

                QuadLock.SetActive(true);
                QuadPlay.SetActive(false);
            }
            else
            {
                UnLockQuad();
            }
        }

        // Returning from yellow to green restores the RightArrow that Right hid when leaving
        // green.
        if (transform.position.x == -22.87f)
        {
            Debug.Log("Left 2");
            RightArrow.SetActive(true);
            anim.SetTrigger("MainMenuRightReturn");
            GreenSpecs.SetActive(true);
            YellowSpecs.SetActive(false);
            GreenPlay.SetActive(true);
            QuadLock.SetActive(false);
            YellowLock.SetActive(false);

            QuadPlay.SetActive(false);
            YellowPlay.SetActive(false);
            foreach (var t in GreenButtons)
            {
                t.gameObject.SetActive(true);
            }
            foreach (var t in YellowButtons)
            {
                t.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Handles a named menu action; select must match a case label exactly, and an unmatched string
    /// does nothing. Video and real-money cases first require carrier or LAN reachability and
    /// otherwise show a pop-up, and their results arrive later through callbacks rather than within
    /// this call.
    /// </summary>
    public void SelectionClick(string select)
    {
        Dictionary<string, string> articleParams = new Dictionary<string, string>();
        switch (select)
        {
            case "YellowVideo":
                if (Application.internetReachability==NetworkReachability.ReachableViaCarrierDataNetwork||
                    Application.internetReachability==NetworkReachability.ReachableViaLocalAreaNetwork)
                {
                    // If no rewarded video is loaded, the user gets a pop-up and the failure is
                    // logged to Flurry instead.
                    if (Advertisement.IsReady("rewardedVideo"))
                    {
                        // HandleShowResultYellow receives the outcome once the ad closes.
                        var options = new ShowOptions { resultCallback = HandleShowResultYellow };
                        Advertisement.Show("rewardedVideo", options);
                    }
                    else
                    {
                        Debug.Log("Unity ads not available");
                        MenuHandler.setPopUp("Video Not Available. Try Again Later !");
                        articleParams.Add("Video", "Fail");
                        Flurry.Instance.LogEvent("V4VC", articleParams);
                        articleParams = null;


                    }
                }else
                {
                    MenuHandler.setPopUp("Internet Not Available!");
                }

                break;
            case "QuadVideo":
                if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
                    Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                {
                    if (Advertisement.IsReady("rewardedVideo"))                
                    {
                        var options = new ShowOptions { resultCallback = HandleShowResultQuad };
                         Advertisement.Show("rewardedVideo", options);
                        


                    }
                    else
                    {
                        Debug.Log("Unity ads not available");
                        MenuHandler.setPopUp("Video Not Available. Try Again Later !");
                        articleParams.Add("Video", "Fail");
                        Flurry.Instance.LogEvent("V4VC", articleParams);
                        articleParams = null;


                    }
                }else
                {
                    MenuHandler.setPopUp("Internet Not Available!");
                }
                
                break;
            case "YellowPay3000":
                // Coins are checked before spending: with 3500 the balance becomes 500 and
                // YellowKey is set to 0; with 2999 only the pop-up is shown.
                if (PlayerPrefs.GetInt("TotalCoin") >= 3000)
                {
                    PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") - 3000);
                    // Setting the key to 0 keeps the yellow vehicle unlocked on later visits,
                    // since Right reads this key.
                    PlayerPrefs.SetInt("YellowKey", 0);
                    UnLockYellow();
                    articleParams.Add("Buy", "Spend 3000 coins");
                    Flurry.Instance.LogEvent("Yellow Car", articleParams);
                    GoogleAnalyticsV3.instance.LogEvent("Yellow Car", "Buy", "Spend 3000 coins", 1);
                }
                else
                {
                    MenuHandler.setPopUp("Not Enough Coins");

                }
                break;
            case "QuadPay3000":
                if (PlayerPrefs.GetInt("TotalCoin") >= 3000)
                {
                    PlayerPrefs.SetInt("TotalCoin", PlayerPrefs.GetInt("TotalCoin") - 3000);
                    PlayerPrefs.SetInt("QuadKey", 0);
                    UnLockQuad();
                    articleParams.Add("Buy", "Spend 3000 coins");
                    Flurry.Instance.LogEvent("Quad Bike", articleParams);
                    GoogleAnalyticsV3.instance.LogEvent("Quad Bike", "Buy", "Spend 3000 coins", 1);
                }
                else
                {
                    MenuHandler.setPopUp("Not Enough Coins");

                }
                break;
            case "Yellow0.99$":

                if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
                    Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                {
                    var productId1 = "dr_yellocar";
                    // The callback runs when the store answers; only on success is YellowKey set
                    // to 0 and the view unlocked, and a failure is only logged.
                    IAP.purchaseNonconsumableProduct(productId1, (didSucceed, error) =>
                    {
                        Debug.Log("purchasing product " + productId1 + " result: " + didSucceed);
                        if (didSucceed)
                        {
                            PlayerPrefs.SetInt("YellowKey", 0);
                            UnLockYellow();
                            Flurry.Instance.LogEvent("Shop", new Dictionary<string, string>{ {"Yellow Car","0.99$"}});
                            GoogleAnalyticsV3.instance.LogEvent("Shop", "Yellow car", "0.99$", 1);

                        }
                        else
                        {
                            Debug.Log("purchase error: " + error);
                            Flurry.Instance.LogEvent("Shop", new Dictionary<string, string> { { "Yellow Car Error", "0.99$"} });
                            GoogleAnalyticsV3.instance.LogEvent("Shop", "Yellow car Error", "0.99$", 1);
                        }
                    });
                } else
                {
                    MenuHandler.setPopUp("Internet Not Available!");
                }
                break;
            case "Quad0.99$":
                if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
                    Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                {
                    var productId = "dr_quadbike";

                    // Same flow as the yellow purchase for the quad product, with logging to
                    // Flurry only.
                    IAP.purchaseNonconsumableProduct(productId, (didSucceed, error) =>
                    {
                        Debug.Log("purchasing product " + productId + " result: " + didSucceed);
                        if (didSucceed)
                        {
                            PlayerPrefs.SetInt("QuadKey", 0);
                            UnLockQuad();
                            Flurry.Instance.LogEvent("Shop", new Dictionary<string, string> { { "Quad Car", "0.99$" } });


                        }
                        else
                        {
                            Debug.Log("purchase error: " + error);
                            Flurry.Instance.LogEvent("Shop", new Dictionary<string, string> { { "Quad Car Error", "0.99$" } });
                        }
                    });

                }else
                {
                    MenuHandler.setPopUp("Internet Not Available!");
                }
                break;
        }
    }

    /// <summary>
    /// Called by the ads SDK with the video outcome. Finished reveals the yellow play button;
    /// Skipped and Failed show a pop-up and log the outcome to Flurry.
    /// </summary>
    void HandleShowResultYellow(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Unity The ad was successfully shown.");
                UnLockYellow();
                // Declared here but scoped to the whole switch, which is why the later cases
                // assign it without var.
                var articleParams = new Dictionary<string, string>{{"Buttons", "Watch video"}};
                Flurry.Instance.LogEvent("Unlock Yellow", articleParams);
                articleParams = null;

                break;
            case ShowResult.Skipped:
                Debug.Log("Unity The ad was skipped before reaching the end.");
                articleParams = new Dictionary<string, string>();
                MenuHandler.setPopUp("Video skipped before completing.");

                articleParams.Add("Buttons", "Watch video Skipped");
                Flurry.Instance.LogEvent("Unlock Yellow", articleParams);
                articleParams = null;

                break;
            case ShowResult.Failed:
                Debug.Log("Unity The ad failed to be shown.");
                MenuHandler.setPopUp("Video failed to be shown.");

                articleParams = new Dictionary<string, string>();
                MenuHandler.setPopUp("Ad failed to be shown.");

                articleParams.Add("Buttons", "Watch video failed");
                Flurry.Instance.LogEvent("Unlock Yellow", articleParams);

                articleParams = null;

                break;
        }
    }
    /// <summary>
    /// Quad counterpart of HandleShowResultYellow, logging under Unlock Quad.
    /// </summary>
    void HandleShowResultQuad(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Unity The ad was successfully shown.");


                UnLockQuad();
                var articleParams = new Dictionary<string, string> { { "Buttons", "Watch video" } };
                Flurry.Instance.LogEvent("Unlock Quad", articleParams);
                articleParams = null;

                break;
            case ShowResult.Skipped:
                Debug.Log("Unity The ad was skipped before reaching the end.");
                articleParams = new Dictionary<string, string>();
                MenuHandler.setPopUp("Video skipped before completing.");

                articleParams.Add("Buttons", "Watch video Skipped");
                Flurry.Instance.LogEvent("Unlock Quad", articleParams);
                articleParams = null;

                break;
            case ShowResult.Failed:
                Debug.Log("Unity The ad failed to be shown.");
                MenuHandler.setPopUp("Video failed to be shown.");

                articleParams = new Dictionary<string, string>();
                MenuHandler.setPopUp("Ad failed to be shown.");
         
                articleParams.Add("Buttons", "Watch video failed");
                Flurry.Instance.LogEvent("Unlock Quad", articleParams);

                articleParams = null;

                break;
        }
    }

    /// <summary>
    /// Shows the yellow play button in place of its lock, hides the yellow buttons and shows the
    /// green ones again. Called from Right when the key is not 1, after a coin or store purchase,
    /// and after a finished video.
    /// </summary>
    public void UnLockYellow()
    {
        
            YellowLock.SetActive(false);
            YellowPlay.SetActive(true);
            foreach (var t in YellowButtons)
            {
                t.gameObject.SetActive(false);
            }
            foreach (var t in GreenButtons)
            {
                t.gameObject.SetActive(true);
            }
        
    }
    /// <summary>
    /// Quad counterpart of UnLockYellow, called from Left, the quad purchase paths and the quad
    /// video callback.
    /// </summary>
    public void UnLockQuad()
    {
        
           QuadLock.SetActive(false);
            QuadPlay.SetActive(true);
            foreach (var t in QuadButtons)
            {
                t.gameObject.SetActive(false);
            }
            foreach (var t in GreenButtons)
            {
                t.gameObject.SetActive(true);
            }
        
    }

    /// <summary>
    /// Green, Yellow and Quad have empty bodies, so calling them has no effect.
    /// </summary>
    public void Green()
    {

        
    }

    public void Yellow()
    {

        
    }

    public void Quad()
    {
        
        
    }
}
