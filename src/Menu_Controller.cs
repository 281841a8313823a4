/*
 * Drives the main menu: it restores time scale and volume, shows a timed loading screen, and lets
 * the player choose a vehicle, an environment and one of ten levels before loading scene index 1.
 * Choices reach the game scene through static fields: Level_Manager.taxicheck holds the vehicle
 * index 1 to 4, Level_Manager.levelcheck the level, and env_check the environment. Unlocks persist
 * in PlayerPrefs under keys L2 to L22, each storing its own number, and Update re-reads them every
 * frame to hide lock overlays. Ad calls are grouped into helpers that clear the three tagged
 * banners before showing a new layout.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
public class Menu_Controller : MonoBehaviour {
/// <summary>
/// Static, so it keeps its value across menu visits within one run. Green sets it to 1 and Snow to
/// 2; any other value, including the default 0, makes every Level method do nothing.
/// </summary>
public static float env_check;
	void Awake(){
		// With time scale 0, the scaled-time Invoke calls in Start and in the Level methods would
		// never fire, so it is forced to 1 before they are scheduled.
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		// The wrapper is initialised and an ad preloaded here so that Back_Startapp has one to
		// show, after which it loads the next.
		StartApp.StartAppWrapper.init();
		StartApp.StartAppWrapper.loadAd();
		// loading_text has no exit, so the dots keep animating while this component runs; it waits
		// in real time, so time scale does not affect it.
		StartCoroutine (loading_text ());
	}
	// Use this for initialization
	void Start () {
		// The loading screen covers the menu for four seconds; loading_off then hides it and shows
		// the menu banners.
		loadingsc.SetActive (true);
		Invoke ("loading_off", 4);
		AudioListener.volume = 1f;
		// nextcheck 1 or 2 reopens the menu on the first or second level panel instead of the
		// start panel, with the level-selection banners. It is reset to 0 so the next entry starts
		// normally; any other value leaves the panels as the scene set them.
		if (Game_Manager.nextcheck==1) {
			Level_Selection_Ads ();
			levelpanel_1.SetActive (true);
			levelpanel_2.SetActive (false);
			startpanel.SetActive (false);
			Game_Manager.nextcheck = 0;
		} else if (Game_Manager.nextcheck == 2) {
			Level_Selection_Ads ();
			levelpanel_2.SetActive (true);
			levelpanel_1.SetActive (false);
			startpanel.SetActive (false);
			Game_Manager.nextcheck = 0;
		}
		// Vehicle selection starts on vehicle 1 each time the menu loads, the same value
		// start_car_selection sets.
		Level_Manager.taxicheck = 1;
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame, so an unlock saved elsewhere shows without reopening the menu. A key
		// counts only when it holds its own number, e.g. L5 must equal 5 to hide U_5; a missing
		// key reads as 0 and leaves the overlay shown.
		if(PlayerPrefs.GetFloat("L2")==2){U_2.SetActive(false);}
		if(PlayerPrefs.GetFloat("L3")==3){U_3.SetActive(false);}
		if(PlayerPrefs.GetFloat("L4")==4){U_4.SetActive(false);}
		if(PlayerPrefs.GetFloat("L5")==5){U_5.SetActive(false);}
		if(PlayerPrefs.GetFloat("L6")==6){U_6.SetActive(false);}
		if(PlayerPrefs.GetFloat("L7")==7){U_7.SetActive(false);}
		if(PlayerPrefs.GetFloat("L8")==8){U_8.SetActive(false);}
		if(PlayerPrefs.GetFloat("L9")==9){U_9.SetActive(false);}
		if(PlayerPrefs.GetFloat("L10")==10){U_10.SetActive(false);}
		if(PlayerPrefs.GetFloat("L11")==11){U_11.SetActive(false);}
		if(PlayerPrefs.GetFloat("L12")==12){U_12.SetActive(false);}
		if(PlayerPrefs.GetFloat("L13")==13){U_13.SetActive(false);}
		if(PlayerPrefs.GetFloat("L14")==14){U_14.SetActive(false);}
		if(PlayerPrefs.GetFloat("L15")==15){U_15.SetActive(false);}
		if(PlayerPrefs.GetFloat("L16")==16){U_16.SetActive(false);}
		if(PlayerPrefs.GetFloat("L17")==17){U_17.SetActive(false);}
		if(PlayerPrefs.GetFloat("L18")==18){U_18.SetActive(false);}
		if(PlayerPrefs.GetFloat("L19")==19){U_19.SetActive(false);}
		// Keys L20 to L22 are written by car1 to car3; each hides both lock objects of its
		// vehicle.
		if(PlayerPrefs.GetFloat("L20")==20){lock1.SetActive(false);nextlock1.SetActive(false);}
		if(PlayerPrefs.GetFloat("L21")==21){lock2.SetActive(false);nextlock2.SetActive(false);}
		if(PlayerPrefs.GetFloat("L22")==22){lock3.SetActive(false);nextlock3.SetActive(false);}
	}
	/// <summary>
	/// Both branches do the same thing; the only effect of the env_check test is that nothing
	/// happens until Green or Snow has run. The level number is stored for the next scene,
	/// Loading_Ads tries an interstitial at two seconds, and Scene_Changer loads the scene at four.
	/// </summary>
	public void Level1(){
		if (env_check == 1) {
			Level_Manager.levelcheck = 1;
			Invoke ("Scene_Changer", 4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		} else if (env_check == 2) {
			Level_Manager.levelcheck = 1;
			Invoke ("Scene_Changer", 4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}
	}
	/// <summary>
	/// Same pattern as Level1 with 2 stored as the level; Level3 to Level10 repeat it with their
	/// own numbers.
	/// </summary>
	public void Level2(){
		if(env_check == 1){
			Level_Manager.levelcheck = 2;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}else if (env_check == 2) {
			Level_Manager.levelcheck = 2;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}
	}
	public void Level3(){
		if(env_check == 1){
			Level_Manager.levelcheck = 3;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}else if (env_check == 2) {
			Level_Manager.levelcheck = 3;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}
	}
	public void Level4(){
		if(env_check == 1){
			Level_Manager.levelcheck = 4;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}else if (env_check == 2) {
			Level_Manager.levelcheck = 4;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}
	}
	public void Level5(){
		if(env_check == 1){
			Level_Manager.levelcheck = 5;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}else if (env_check == 2) {
			Level_Manager.levelcheck = 5;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}
	}
	public void Level6(){
		if(env_check == 1){
			Level_Manager.levelcheck = 6;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}else if (env_check == 2) {
			Level_Manager.levelcheck = 6;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}
	}
	public void Level7(){
		if(env_check == 1){
			Level_Manager.levelcheck = 7;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}else if (env_check == 2) {
			Level_Manager.levelcheck = 7;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}
	}
	public void Level8(){
		if(env_check == 1){
			Level_Manager.levelcheck = 8;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}else if (env_check == 2) {
			Level_Manager.levelcheck = 8;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}
	}
	public void Level9(){
		if(env_check == 1){
			Level_Manager.levelcheck = 9;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}else if (env_check == 2) {
			Level_Manager.levelcheck = 9;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}
	}
	public void Level10(){
		if(env_check == 1){
			Level_Manager.levelcheck = 10;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}else if (env_check == 2) {
			Level_Manager.levelcheck = 10;
			Invoke("Scene_Changer",4);
			Loading_Ads ();
			loadingsc.SetActive (true);
		}
	}
	/// <summary>
	/// Loads by build index, so the game scene must stay at index 1 in the build settings.
	/// </summary>
	void Scene_Changer(){SceneManager.LoadScene (1);}

	/// <summary>
	/// Moves to the next vehicle, clamped at 4: pressing at 4 keeps 4 and redraws the same state.
	/// Each branch shows one vehicle with its bar and hand objects, shows that vehicle's lock pair,
	/// then hides it again if the matching PlayerPrefs key is set; vehicle 1 has no lock.
	/// </summary>
	public void Right_Check(){
		if(Level_Manager.taxicheck <4) {
			Level_Manager.taxicheck++;
		}
		if(Level_Manager.taxicheck == 1){
			ferrari.SetActive (true);
			hammar.SetActive (false);
			car_1.SetActive (false);
			car_2.SetActive (false);
			racebar1.SetActive (true);
			racebar2.SetActive (false);
			racebar3.SetActive (false);
			racebar4.SetActive (false);
			racebar5.SetActive (false);
			hand1.SetActive (true);
			hand2.SetActive (false);
			hand3.SetActive (false);
			hand4.SetActive (false);
			hand5.SetActive (false);
			lock1.SetActive (false);
			nextlock1.SetActive (false);
			lock2.SetActive (false);
			nextlock2.SetActive (false);
			lock3.SetActive (false);
			nextlock3.SetActive (false);
		}
		if(Level_Manager.taxicheck == 2){
			ferrari.SetActive (false);
			hammar.SetActive (true);
			car_1.SetActive (false);
			car_2.SetActive (false);
			racebar1.SetActive (false);
			racebar2.SetActive (true);
			racebar3.SetActive (false);
			racebar4.SetActive (false);
			racebar5.SetActive (false);
			hand1.SetActive (false);
			hand2.SetActive (true);
			hand3.SetActive (false);
			hand4.SetActive (false);
			hand5.SetActive (false);
			lock1.SetActive (true);
			nextlock1.SetActive (true);
			lock2.SetActive (false);
			nextlock2.SetActive (false);
			lock3.SetActive (false);
			nextlock3.SetActive (false);
			// The lock pair is shown first and hidden only when L20 holds 20, so an unlocked
			// vehicle does not keep its lock.
			if(PlayerPrefs.GetFloat("L20")==20){lock1.SetActive(false);nextlock1.SetActive(false);}
		}
		if(Level_Manager.taxicheck == 3){
			ferrari.SetActive (false);
			hammar.SetActive (false);
			car_1.SetActive (true);
			car_2.SetActive (false);
			racebar1.SetActive (false);
			racebar2.SetActive (false);
			racebar3.SetActive (true);
			racebar4.SetActive (false);
			racebar5.SetActive (false);
			hand1.SetActive (false);
			hand2.SetActive (false);
			hand3.SetActive (true);
			hand4.SetActive (false);
			hand5.SetActive (false);
			lock1.SetActive (false);
			nextlock1.SetActive (false);
			lock2.SetActive (true);
			nextlock2.SetActive (true);
			lock3.SetActive (false);
			nextlock3.SetActive (false);

			if(PlayerPrefs.GetFloat("L21")==21){lock2.SetActive(false);nextlock2.SetActive(false);}
		}
		if(Level_Manager.taxicheck == 4){
			ferrari.SetActive (false);
			hammar.SetActive (false);
			car_1.SetActive (false);
			car_2.SetActive (true);
			racebar1.SetActive (false);
			racebar2.SetActive (false);
			racebar3.SetActive (false);
			racebar4.SetActive (true);
			racebar5.SetActive (false);
			hand1.SetActive (false);
			hand2.SetActive (false);
			hand3.SetActive (false);
			hand4.SetActive (true);
			hand5.SetActive (false);
			lock1.SetActive (false);
			nextlock1.SetActive (false);
			lock2.SetActive (false);
			nextlock2.SetActive (false);
			lock3.SetActive (true);
			nextlock3.SetActive (true);
			if(PlayerPrefs.GetFloat("L22")==22){lock3.SetActive(false);nextlock3.SetActive(false);}
		}
	}
	/// <summary>
	/// Mirror of Right_Check going down, clamped at 1: from 1 it stays at 1 and redraws vehicle 1.
	/// Vehicle and lock objects are set the same way as in Right_Check.
	/// </summary>
	public void Left_Check(){
		if(Level_Manager.taxicheck > 1) {
			Level_Manager.taxicheck--;
			Debug.Log ("Taxi check"+ Level_Manager.taxicheck);
		}
		if(Level_Manager.taxicheck == 1){
			ferrari.SetActive (true);
			hammar.SetActive (false);
			car_1.SetActive (false);
			car_2.SetActive (false);
			racebar1.SetActive (true);
			racebar2.SetActive (false);
			racebar3.SetActive (false);
			racebar4.SetActive (false);
			racebar5.SetActive (false);
			hand1.SetActive (true);
			hand2.SetActive (false);
			hand3.SetActive (false);
			hand4.SetActive (false);
			hand5.SetActive (false);
			lock1.SetActive (false);
			nextlock1.SetActive (false);
			lock2.SetActive (false);
			nextlock2.SetActive (false);
			lock3.SetActive (false);
			nextlock3.SetActive (false);
		}
		if(Level_Manager.taxicheck == 2){
			ferrari.SetActive (false);
			hammar.SetActive (true);
			car_1.SetActive (false);
			car_2.SetActive (false);
			racebar1.SetActive (false);
			racebar2.SetActive (true);
			racebar3.SetActive (false);
			racebar4.SetActive (false);
			racebar5.SetActive (false);
			hand1.SetActive (false);
			hand2.SetActive (true);
			hand3.SetActive (false);
			hand4.SetActive (false);
			hand5.SetActive (false);
			lock1.SetActive (true);
			nextlock1.SetActive (true);
			lock2.SetActive (false);
			nextlock2.SetActive (false);
			lock3.SetActive (false);
			nextlock3.SetActive (false);
			if(PlayerPrefs.GetFloat("L20")==20){lock1.SetActive(false);nextlock1.SetActive(false);}
		}
		if(Level_Manager.taxicheck == 3){
			ferrari.SetActive (false);
			hammar.SetActive (false);
			car_1.SetActive (true);
			car_2.SetActive (false);
			racebar1.SetActive (false);
			racebar2.SetActive (false);
			racebar3.SetActive (true);
			racebar4.SetActive (false);
			racebar5.SetActive (false);
			hand1.SetActive (false);
			hand2.SetActive (false);
			hand3.SetActive (true);
			hand4.SetActive (false);
			hand5.SetActive (false);
			lock1.SetActive (false);
			nextlock1.SetActive (false);
			lock2.SetActive (true);
			nextlock2.SetActive (true);
			lock3.SetActive (false);
			nextlock3.SetActive (false); 
			if(PlayerPrefs.GetFloat("L21")==21){lock2.SetActive(false);nextlock2.SetActive(false);}
		}
		if(Level_Manager.taxicheck == 4){
			ferrari.SetActive (false);
			hammar.SetActive (false);
			car_1.SetActive (false);
			car_2.SetActive (true);
			racebar1.SetActive (false);
			racebar2.SetActive (false);
			racebar3.SetActive (false);
			racebar4.SetActive (false);
			racebar5.SetActive (true);
			hand1.SetActive (false);
			hand2.SetActive (false);
			hand3.SetActive (false);
			hand4.SetActive (false);
			hand5.SetActive (true);
			lock1.SetActive (false);
			nextlock1.SetActive (false);
			lock2.SetActive (false);
			nextlock2.SetActive (false);
			lock3.SetActive (true);
			nextlock3.SetActive (true);
			if(PlayerPrefs.GetFloat("L22")==22){lock3.SetActive(false);nextlock3.SetActive(false);}
		}
	}
	/// <summary>
	/// One of these must run before a Level button has any effect.
	/// </summary>
	public void Green(){env_check = 1;}
	public void Snow(){env_check = 2;}
	public void RateUS(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.uphilldriving");
	}
	public void Privacy(){Application.OpenURL ("https://privacy.example/privacy-policy/ ");}
	/// <summary>
	/// Redraws the vehicle and lock objects for the current taxicheck without changing it; bars and
	/// hands are not touched. A taxicheck outside 1 to 4 matches no branch and changes nothing.
	/// </summary>
	public void back_cars_selection(){
		Debug.Log ("Bahir wala code chal rahe he"+Level_Manager.taxicheck);
		if (Level_Manager.taxicheck == 1) {
			Debug.Log ("Andar wala code chal rahe he");
			ferrari.SetActive (true);
			hammar.SetActive (false);
			car_1.SetActive (false);
			car_2.SetActive (false);
			lock1.SetActive (false);
			nextlock1.SetActive (false);
			lock2.SetActive (false);
			nextlock2.SetActive (false);
			lock3.SetActive (false);
			nextlock3.SetActive (false);
		}
		if (Level_Manager.taxicheck == 2) {
			ferrari.SetActive (false);
			hammar.SetActive (true);
			car_1.SetActive (false);
			car_2.SetActive (false);
			lock1.SetActive (true);
			nextlock1.SetActive (true);
			lock2.SetActive (false);
			nextlock2.SetActive (false);
			lock3.SetActive (false);
			nextlock3.SetActive (false);
			if(PlayerPrefs.GetFloat("L20")==20){lock1.SetActive(false);nextlock1.SetActive(false);}
		}
		if (Level_Manager.taxicheck == 3) {
			ferrari.SetActive (false);
			hammar.SetActive (false);
			car_1.SetActive (true);
			car_2.SetActive (false);
			lock1.SetActive (false);
			nextlock1.SetActive (false);
			lock2.SetActive (true);
			nextlock2.SetActive (true);
			lock3.SetActive (false);
			nextlock3.SetActive (false);
			if(PlayerPrefs.GetFloat("L21")==21){lock2.SetActive(false);nextlock2.SetActive(false);}
		}
		if (Level_Manager.taxicheck == 4) {
			ferrari.SetActive (false);
			hammar.SetActive (false);
			car_1.SetActive (false);
			car_2.SetActive (true);
			lock1.SetActive (false);
			nextlock1.SetActive (false);
			lock2.SetActive (false);
			nextlock2.SetActive (false);
			lock3.SetActive (true);
			nextlock3.SetActive (true);
			if(PlayerPrefs.GetFloat("L22")==22){lock3.SetActive(false);nextlock3.SetActive(false);}
		}
	}
	/// <summary>
	/// Resets selection to vehicle 1 and shows its model; other vehicles and locks are left as they
	/// are.
	/// </summary>
	public void start_car_selection(){
		Level_Manager.taxicheck = 1;
		ferrari.SetActive (true);	
	}
	/// <summary>
	/// The loop condition never changes, so the coroutine runs until the component is disabled or
	/// destroyed. One cycle takes 1.4 seconds of real time: seven steps of 0.2 seconds, from no
	/// dots to six.
	/// </summary>
	IEnumerator loading_text(){
		int a = 0;
		while (a==0) {
			loadingtext.text = "Loading";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext.text = "Loading .";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext.text = "Loading ..";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext.text = "Loading ...";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext.text = "Loading ....";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext.text = "Loading .....";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext.text = "Loading ......";
			yield return new WaitForSecondsRealtime (0.2f);
		}
	}
	/// <summary>
	/// Same animation on the second label; Loading_Ads starts a separate copy on each call.
	/// </summary>
	IEnumerator loading_text_2(){
		int a = 0;
		while (a==0) {
			loadingtext2.text = "Loading";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext2.text = "Loading .";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext2.text = "Loading ..";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext2.text = "Loading ...";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext2.text = "Loading ....";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext2.text = "Loading .....";
			yield return new WaitForSecondsRealtime (0.2f);
			loadingtext2.text = "Loading ......";
			yield return new WaitForSecondsRealtime (0.2f);
		}
	}
	/// <summary>
	/// Acts only when a Unity ad is ready: Show is called and L20 is written straight away, without
	/// waiting for the ad to end, which unlocks vehicle 2. If no ad is ready, nothing changes.
	/// </summary>
	public void car1(){
	if(Advertisement.IsReady()) {
		Advertisement.Show();
		PlayerPrefs.SetFloat("L20",20);
		lock1.SetActive (false);
		nextlock1.SetActive (false);
	}
	}
	/// <summary>
	/// As car1, for vehicle 3 and key L21.
	/// </summary>
	public void car2(){
		if(Advertisement.IsReady()) {
			Advertisement.Show();
			PlayerPrefs.SetFloat("L21",21);
			lock2.SetActive (false);
			nextlock2.SetActive (false);
		}
	}
	/// <summary>
	/// As car1, for vehicle 4 and key L22.
	/// </summary>
	public void car3(){
		if(Advertisement.IsReady()) {
			Advertisement.Show();
			PlayerPrefs.SetFloat("L22",22);
			lock3.SetActive (false);
			nextlock3.SetActive (false);
		}
	}
	/// <summary>
	/// Run by Invoke four seconds after Start, so the menu banners appear only once the loading
	/// screen is gone.
	/// </summary>
	void loading_off(){
		loadingsc.SetActive (false);
		Menu_Ads ();
	}
	//------Ads---------
	public void Menu_Ads(){
		// Each ad helper first removes the banners tagged B_L, T_C and T_L so the new layout does
		// not add to old ones, then initialises AdMob again before showing banners by tag.
		admob.Admob.Instance().removeBanner ("B_L");
		admob.Admob.Instance().removeBanner ("T_C");
		admob.Admob.Instance().removeBanner ("T_L");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0,"B_L");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0,"T_C");
		// Preloads the interstitial that AdmobAds shows when a level is started.
		admob.Admob.Instance ().loadInterstitial ();

	}
	/// <summary>
	/// Shows only the top banner; the bottom-left rectangle stays removed.
	/// </summary>
	public void Color_Selection_Ads(){
		admob.Admob.Instance().removeBanner ("B_L");
		admob.Admob.Instance().removeBanner ("T_C");
		admob.Admob.Instance().removeBanner ("T_L");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0,"T_C");
	}
	/// <summary>
	/// Same banner layout as Menu_Ads, without preloading an interstitial.
	/// </summary>
	public void Env_Selection_Ads(){
		admob.Admob.Instance().removeBanner ("B_L");
		admob.Admob.Instance().removeBanner ("T_C");
		admob.Admob.Instance().removeBanner ("T_L");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0,"B_L");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0,"T_C");
	}
	/// <summary>
	/// Also called from Start when the menu reopens on a level panel.
	/// </summary>
	public void Level_Selection_Ads(){
		admob.Admob.Instance().removeBanner ("B_L");
		admob.Admob.Instance().removeBanner ("T_C");
		admob.Admob.Instance().removeBanner ("T_L");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.BOTTOM_LEFT, 0,"B_L");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.SmartBanner, admob.AdPosition.TOP_CENTER, 0,"T_C");
	}
	/// <summary>
	/// Runs during the four-second wait before the scene loads: a medium rectangle replaces the top
	/// banner, the interstitial is tried at two seconds, and the second loading label starts
	/// animating.
	/// </summary>
	void Loading_Ads(){
		admob.Admob.Instance().removeBanner ("B_L");
		admob.Admob.Instance().removeBanner ("T_C");
		admob.Admob.Instance().removeBanner ("T_L");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");
		// Reuses the T_C tag for a medium rectangle, so the next removal of T_C clears it too.
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0,"T_C");
		Invoke ("AdmobAds", 2);
		StartCoroutine (loading_text_2 ());
	}
	/// <summary>
	/// Does nothing if no interstitial has loaded yet; after showing one it requests the next, so a
	/// later call can find it ready.
	/// </summary>
	void AdmobAds(){
	if(admob.Admob.Instance().isInterstitialReady()){
			admob.Admob.Instance().showInterstitial();
			admob.Admob.Instance().loadInterstitial();
		}
	}
	/// <summary>
	/// Same layout as the banner part of Loading_Ads, without the interstitial or the label
	/// animation.
	/// </summary>
	void Start_Loading_Ads(){
		admob.Admob.Instance().removeBanner ("B_L");
		admob.Admob.Instance().removeBanner ("T_C");
		admob.Admob.Instance().removeBanner ("T_L");
		admob.Admob.Instance ().initAdmob ("YOUR_ADMOB_BANNER_ID","YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0,"T_C");
	}
	/// <summary>
	/// Shows the ad preloaded in Awake, then loads another so the next call has one ready.
	/// </summary>
	public void Back_Startapp(){
		StartApp.StartAppWrapper.showAd();
		StartApp.StartAppWrapper.loadAd();
	}
	//-------varriable
public Text loadingtext,loadingtext2;
/// <summary>
/// loadingsc covers the menu at start and while a level loads.
/// </summary>
public GameObject loadingsc, loadingsc2;
	/// <summary>
	/// Lock overlays for levels 2 to 19, each hidden when its L key holds its number.
	/// </summary>
	public GameObject U_2,U_3,U_4,U_5,U_6,U_7,U_8,U_9,U_10,U_11,U_12,U_13,U_14,U_15,U_16,U_17,U_18,U_19;
	/// <summary>
	/// Lock pairs for vehicles 2, 3 and 4, driven by keys L20, L21 and L22.
	/// </summary>
	public GameObject lock1,nextlock1,lock2,nextlock2,lock3,nextlock3;
/// <summary>
/// Vehicle models for taxicheck 1 to 4, in that order.
/// </summary>
public GameObject ferrari,hammar,car_1,car_2;	
/// <summary>
/// Bar and hand pairs; Right_Check and Left_Check show one pair per vehicle.
/// </summary>
public GameObject racebar1,hand1,racebar2,hand2,racebar3,hand3,racebar4,hand4,racebar5,hand5;
/// <summary>
/// Start picks one of these panels when nextcheck is 1 or 2.
/// </summary>
public GameObject levelpanel_1, levelpanel_2, startpanel;
}
/// <summary>
/// Serializable, so its single GameObject field can be set in the Inspector wherever a CameraObject
/// field appears.
/// </summary>
[System.Serializable] public class CameraObject
{
	public GameObject cam;
}
