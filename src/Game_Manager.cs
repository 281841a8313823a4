/*
 * Runs one driving scene. Awake resets time and audio and sets up the ad SDKs, and Start picks the
 * bus and the environment from static values set by Level_Manager and Menu_Controller. UI buttons
 * call the public methods to pause, resume, restart, load the next level or the menu, change the
 * steering mode and swap cameras. Setting the static complete or failed flag (Game_Over sets
 * failed) makes Update show an interstitial and banners once, then clear the flag. Every ad
 * routine removes the three named AdMob banners before showing new ones, so only the set for the
 * current state stays on screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Heyzap;
using UnityEngine.Advertisements;
using UnityStandardAssets.CrossPlatformInput;
using admob;

public class Game_Manager : MonoBehaviour {


    /// <summary>
    /// skybox1 is applied when Menu_Controller.env_check is 1 and skybox2 when it is 2.
    /// </summary>
    public Material skybox1;
    public Material skybox2;


    /// <summary>
    /// The four buses line up with Level_Manager.taxicheck 1 to 4 in this order, and Start enables
    /// the RCC_CarControllerV3 on one of them.
    /// </summary>
    public GameObject double_bus;
    public GameObject single_bus;
    public GameObject single_bus2;
    public GameObject olli_bus;
    /// <summary>
    /// These are the RCC cameras paired with the four buses. CameraOut and CameraInn swap each one
    /// against the matching camera below.
    /// </summary>
    public GameObject rcccam_doublebus;
    public GameObject rcccam_singlebus;
    public GameObject rcccam_singlebus2;
    public GameObject rcccam_ollibus;
    public GameObject pause_panel;
    /// <summary>
    /// terrar1 is shown for environment 1 and terrar2 for environment 2. The road only gets
    /// roadtexture2 in environment 2.
    /// </summary>
    public GameObject terrar1, terrar2;
    public GameObject road;
    public Material roadtexture2;

    /// <summary>
    /// This is the step counter for Controls, running 0 to 3. Being static, it keeps its value when
    /// the scene is reloaded.
    /// </summary>
    static public int i = 0;

    /// <summary>
    /// The left and right arrow images and the steering-wheel image. The steering methods enable
    /// one kind and disable the other.
    /// </summary>
    public Image left;
    public Image right;
    public Image steering;

    /// <summary>
    /// These two buttons are swapped by steeringOn and steeringOff, so only one of them is visible
    /// after either call.
    /// </summary>
    public GameObject steeron;
    public GameObject steeroff;


    /// <summary>
    /// These are the per-bus cameras for taxicheck 1 to 4. cam_doublePurple pairs with taxicheck 4
    /// and rcccam_ollibus.
    /// </summary>
    public GameObject cam_double;
    public GameObject cam_single;
    public GameObject cam_single2;
    public GameObject cam_doublePurple;
    /// <summary>
    /// Next stores env_check here (1 or 2) before loading scene 0. complete and failed are one-shot
    /// requests that Update consumes.
    /// </summary>
    static public int nextcheck;
    static public bool complete = false;
    static public bool failed = false;

    /// <summary>
    /// Time.timeScale and AudioListener.volume are global and keep their values across scene loads.
    /// Resetting them here undoes the 0.001 left by Pause or the 0.01 left by Game_Over. Ads are
    /// set up in Awake so the SDKs start before any Start runs.
    /// </summary>
    private void Awake()
    {
        Adinitializtion();

        AudioListener.volume = 1f;
        Time.timeScale = 1f;
    }

    void Start()
    {
        // Exactly one controller is enabled, for example taxicheck 3 enables only single_bus2. Any
        // value other than 1 to 4 leaves the controllers as they were set in the scene.
        if (Level_Manager.taxicheck == 1)
        {
            double_bus.GetComponent<RCC_CarControllerV3>().enabled = true;
            single_bus.GetComponent<RCC_CarControllerV3>().enabled = false;
            single_bus2.GetComponent<RCC_CarControllerV3>().enabled = false;
            olli_bus.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        else if (Level_Manager.taxicheck == 2)
        {
            double_bus.GetComponent<RCC_CarControllerV3>().enabled = false;
            single_bus.GetComponent<RCC_CarControllerV3>().enabled = true;
            single_bus2.GetComponent<RCC_CarControllerV3>().enabled = false;
            olli_bus.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        else if (Level_Manager.taxicheck == 3)
        {
            double_bus.GetComponent<RCC_CarControllerV3>().enabled = false;
            single_bus.GetComponent<RCC_CarControllerV3>().enabled = false;
            single_bus2.GetComponent<RCC_CarControllerV3>().enabled = true;
            olli_bus.GetComponent<RCC_CarControllerV3>().enabled = false;
        }
        else if (Level_Manager.taxicheck == 4)
        {
            double_bus.GetComponent<RCC_CarControllerV3>().enabled = false;
            single_bus.GetComponent<RCC_CarControllerV3>().enabled = false;
            single_bus2.GetComponent<RCC_CarControllerV3>().enabled = false;
            olli_bus.GetComponent<RCC_CarControllerV3>().enabled = true;
        }



        // Only env_check 1 or 2 changes the scene. Other values keep the skybox, terrain and road
        // material already in the scene.
        if (Menu_Controller.env_check == 1)
        {
            RenderSettings.skybox = skybox1;
            terrar1.SetActive(true);
            terrar2.SetActive(false);
        }
        else if (Menu_Controller.env_check == 2)
        {
            RenderSettings.skybox = skybox2;
            terrar2.SetActive(true);
            terrar1.SetActive(false);
            road.GetComponent<Renderer>().material = roadtexture2;

        }




    }


    void Update()
    {
        // complete is checked first, so if both flags are set in one frame, failed is handled on
        // the next frame. Clearing each flag right after use keeps the ads from repeating every
        // frame.
        if (complete == true)
        {

            Complete_Panel_Ads();
            complete = false;

        }
        else if (failed == true)
        {
            Failed_Panel_Ads();
            failed = false;
        }



    }
    /// <summary>
    /// The ad is requested before the panel appears. A time scale of 0.001 slows physics and
    /// animation almost to a stop without reaching zero, and the volume stays at full.
    /// </summary>
    public void Pause()
    {





        Pause_Panel_Ads();

        pause_panel.SetActive(true);
        Time.timeScale = .001f;

        AudioListener.volume = 1f;



    }
    /// <summary>
    /// Resume restores normal time and swaps the pause banners back to the single top-left banner.
    /// </summary>
    public void Resume()
    {
        Resume_Removal_Ads();

        Time.timeScale = 1f;
        AudioListener.volume = 1f;

    }
    /// <summary>
    /// Only env_check 1 or 2 reloads the scene. Both cases reset time first and load build index 1,
    /// and any other value does nothing.
    /// </summary>
    public void Restart()
    {


        AudioListener.volume = 1f;

        if (Menu_Controller.env_check == 1f)
        {
            Time.timeScale = 1;
            SceneManager.LoadScene(1);


        }
        else if (Menu_Controller.env_check == 2f)
        {
            Time.timeScale = 1;
            SceneManager.LoadScene(1);


        }

    }
    /// <summary>
    /// nextcheck copies env_check (1 gives 1, 2 gives 2) before build index 0 loads, and the static
    /// value outlives the scene change. Any other env_check value does nothing.
    /// </summary>
    public void Next()
    {

        AudioListener.volume = 1f;

        if (Menu_Controller.env_check == 1f)
        {
            Time.timeScale = 1;

            nextcheck = 1;
            SceneManager.LoadScene(0);

        }
        else if (Menu_Controller.env_check == 2f)
        {
            Time.timeScale = 1;

            nextcheck = 2;

            SceneManager.LoadScene(0);
        }

    }
    /// <summary>
    /// Menu loads scene 0 without touching nextcheck, so it keeps whatever Next last stored.
    /// </summary>
    public void Menu()
    {

        Time.timeScale = 1f;
        SceneManager.LoadScene(0);

    }
    /// <summary>
    /// Opens the app's store page.
    /// </summary>
    public void RateUS()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.busgame");



    }

    /// <summary>
    /// Opens the privacy policy page.
    /// </summary>
    public void Privacy()
    {
        Application.OpenURL("https://privacy.example/privacy-policy/ ");

    }


    /// <summary>
    /// Steering-wheel mode turns wheel steering on and accelerometer steering off in RCC_Settings.
    /// It shows the wheel image in place of the arrows and swaps the on and off buttons.
    /// </summary>
    public void steeringOn()
    {
        RCC_Settings.Instance.useSteeringWheelForSteering = true; RCC_Settings.Instance.useAccelerometerForSteering = false;
        steeroff.SetActive(true);
        steeron.SetActive(false);
        
        steering.enabled = true;
        left.enabled = false;
        right.enabled = false;



    }
    /// <summary>
    /// Arrow mode turns off both RCC steering flags, so steering falls back to the left and right
    /// images, which are re-enabled here.
    /// </summary>
    public void steeringOff()
    {
        RCC_Settings.Instance.useSteeringWheelForSteering = false; RCC_Settings.Instance.useAccelerometerForSteering = false;
        steeroff.SetActive(false);
        steeron.SetActive(true);
        
        steering.enabled = false;
        left.enabled = true;
        right.enabled = true;


    }


    /// <summary>
    /// Tilt mode turns on accelerometer steering and hides all three on-screen steering images. It
    /// leaves steeron and steeroff as they were.
    /// </summary>
    public void tiltOn()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = true; RCC_Settings.Instance.useSteeringWheelForSteering = false;
        
        steering.enabled = false;
        left.enabled = false;
        right.enabled = false;


    }
    /// <summary>
    /// This is the same input state as steeringOff, but steeron and steeroff are left unchanged.
    /// </summary>
    public void tiltOff()
    {
        RCC_Settings.Instance.useAccelerometerForSteering = false; RCC_Settings.Instance.useSteeringWheelForSteering = false;
        
        steering.enabled = false;
        left.enabled = true;
        right.enabled = true;


    }
    /// <summary>
    /// Switches the chosen bus from its own camera to its RCC camera. CameraInn does the reverse,
    /// and other taxicheck values change nothing.
    /// </summary>
    public void CameraOut()
    {

        if (Level_Manager.taxicheck == 1)
        {

            cam_double.SetActive(false);


            rcccam_doublebus.SetActive(true);


        }
        else if (Level_Manager.taxicheck == 2)
        {
            cam_single.SetActive(false);

            rcccam_singlebus.SetActive(true);

        }
        else if (Level_Manager.taxicheck == 3)
        {
            cam_single2.SetActive(false);

            rcccam_singlebus2.SetActive(true);

        }

        else if (Level_Manager.taxicheck == 4)
        {
            cam_doublePurple.SetActive(false);
            rcccam_ollibus.SetActive(true);

        }


    }
    public void CameraInn()
    {

        if (Level_Manager.taxicheck == 1)
        {
            cam_double.SetActive(true);

            rcccam_doublebus.SetActive(false);


        }
        else if (Level_Manager.taxicheck == 2)
        {
            cam_single.SetActive(true);

            rcccam_singlebus.SetActive(false);

        }
        else if (Level_Manager.taxicheck == 3)
        {
            cam_single2.SetActive(true);

            rcccam_singlebus2.SetActive(false);

        }
        else if (Level_Manager.taxicheck == 4)
        {
            cam_doublePurple.SetActive(true);
            rcccam_ollibus.SetActive(false);

        }


    }




    /// <summary>
    /// Each press moves one step through the cycle. From i = 0 the first press gives wheel steering
    /// (i = 1), the second gives tilt (i = 2), and the third goes back to arrows and resets i to 0
    /// so the next press starts over.
    /// </summary>
    public void Controls()
    {

        i = i + 1;
        Debug.Log("In Fn." + i);


        if (i == 1)
        {
            steeringOn();

            Debug.Log("In check1." + i);

        }


        if (i == 2)
        {

            tiltOn();

            Debug.Log("In check2." + i);
        }
        if (i == 3)
        {


            // tiltOff then steeringOff leaves both RCC flags false and the arrows shown, with
            // steeron visible again.
            tiltOff();
            steeringOff();

            Debug.Log("In check3." + i);
            i = 0;
        }


    }

    /// <summary>
    /// Each network starts and fetches or preloads an interstitial so one may be ready when a panel
    /// asks for it. Any of the three named AdMob banners is removed before AdMob is set up and the
    /// small top-left banner is shown.
    /// </summary>
    public void Adinitializtion()
    {
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();


        StartApp.StartAppWrapper.init();
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        Admob.Instance().removeBanner("B_L");
        Admob.Instance().removeBanner("T_C");
        Admob.Instance().removeBanner("T_L");

        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "T_L");


    }



    /// <summary>
    /// The interstitial is tried in order: Unity Ads, then AppLovin, then AdMob, which reloads
    /// after showing so the next call can use it. Heyzap is shown when none of the first three
    /// reports ready.
    /// </summary>
    private void Complete_Panel_Ads()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        if (AppLovin.IsPreloadedInterstitialVideo())
        {

            AppLovin.ShowInterstitial();

        }
        else
        if (Admob.Instance().isInterstitialReady())
        {
            Admob.Instance().showInterstitial();

            Admob.Instance().loadInterstitial();
        }
        else

        HZInterstitialAd.Show();
        
            // These banner steps sit outside the if/else chain, so they run after whichever
            // interstitial branch was taken. They replace the top-left banner with a bottom-left
            // medium rectangle and a top-centre smart banner.
            Admob.Instance().removeBanner("B_L");
        Admob.Instance().removeBanner("T_C");
        Admob.Instance().removeBanner("T_L");

        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "B_L");
        Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "T_C");



        }



    /// <summary>
    /// The interstitial order is Unity Ads, then AppLovin, then Heyzap, with no AdMob interstitial.
    /// The banner change always follows, as on the complete panel.
    /// </summary>
    private void Pause_Panel_Ads()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
        else
        if (AppLovin.IsPreloadedInterstitialVideo())
        {

            AppLovin.ShowInterstitial();

        }
        else
        HZInterstitialAd.Show();

        Admob.Instance().removeBanner("B_L");
        Admob.Instance().removeBanner("T_C");
        Admob.Instance().removeBanner("T_L");

        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");

        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "B_L");
        Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "T_C");



    }




    /// <summary>
    /// Heyzap is tried first here, then Unity Ads, with AppLovin as the last fallback. The banners
    /// then change to the bottom-left and top-centre pair.
    /// </summary>
    private void Failed_Panel_Ads()
    {

        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
        }
        else
     if (Advertisement.IsReady())
        {
            Advertisement.Show();

        }
        else

        AppLovin.ShowInterstitial();

        Admob.Instance().removeBanner("B_L");
        Admob.Instance().removeBanner("T_C");
        Admob.Instance().removeBanner("T_L");

        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");

        Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_LEFT, 0, "B_L");
        Admob.Instance().showBannerRelative(AdSize.SmartBanner, AdPosition.TOP_CENTER, 0, "T_C");


    }




    /// <summary>
    /// Restores the small top-left banner that Awake shows, removing the larger pause banners
    /// first.
    /// </summary>
    private void Resume_Removal_Ads()
    {

        Admob.Instance().removeBanner("B_L");
        Admob.Instance().removeBanner("T_C");
        Admob.Instance().removeBanner("T_L");

        Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "T_L");










    }







}
