/*
 * Ends a run when something enters this object's trigger. After one second of scaled time it sets
 * Game_Manager.failed so Game_Manager shows failure ads, swaps the gameplay panel for the
 * game-over panel, hides the four vehicles and slows time to 0.01. Start sets up the same ad SDKs
 * as Game_Manager and keeps the screen from sleeping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Heyzap;
using UnityEngine.Advertisements;
using admob;

public class Game_Over : MonoBehaviour
{

    public GameObject gameover_panel;
    public GameObject gamepanel;

    public GameObject ferrari;
    public GameObject hammar;
    public GameObject car1, car2;



    // Use this for initialization
    void Start()
    {
        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().loadInterstitial();

        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);        
        HZInterstitialAd.Fetch();
        StartApp.StartAppWrapper.init();
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");


        Screen.sleepTimeout = SleepTimeout.NeverSleep;




    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each trigger entry starts its own coroutine.
    /// </summary>
    private void OnTriggerEnter()
    {
        StartCoroutine(over());

    }


    IEnumerator over()
    {
        yield return new WaitForSeconds(1);
        Game_Manager.failed = true; //To detect in script

        gameover_panel.SetActive(true);
        gamepanel.SetActive(false);

        ferrari.SetActive(false);



        hammar.SetActive(false);


        car1.SetActive(false);



        car2.SetActive(false);



        // Game_Manager.Awake brings time back to normal when a scene next loads.
        Time.timeScale = .01f;


    }




}
