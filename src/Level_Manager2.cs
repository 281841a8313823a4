/*
 * Sets up one playable level from two static selectors and runs its countdown. Start starts each
 * advertising SDK and requests interstitials where the SDK offers it. It then uses levelcheck to
 * pick the level object, its sign and the time limit in timercount, and uses buscheck to pick
 * which bus and camera to enable at that level's start pose. The timer coroutine counts timercount
 * down once per second into timertext. When it passes zero, it shows an interstitial from the
 * first ready network, swaps the AdMob banners, hides the gameplay panel and buses, shows the
 * failure panel and freezes time. Both statics are read only in Start, so they must hold their
 * values before this component starts.
 */
using System.Collections;
using System.Collections.Generic;
using Heyzap;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Level_Manager2 : MonoBehaviour
{
	/// <summary>
	/// Level number 1 to 10. Any other value enables no level and starts no timer, leaving the
	/// scene idle. Being static, it is shared by every instance and outlives scene reloads.
	/// </summary>
	public static float levelcheck;

	/// <summary>
	/// 1 selects busSmall with camerasmall, and 2 selects busmid with cameramid. Any other value
	/// enables neither, yet the level, sign and timer still start.
	/// </summary>
	public static float buscheck;

	/// <summary>
	/// Seconds remaining, set in Start to 60 for levels 1 to 4, 70 for 5 and 6, 80 for 7 and 8, and
	/// 90 for 9 and 10, then decremented by timer.
	/// </summary>
	public static float timercount;

	/// <summary>
	/// One root per level. Start only ever enables the selected one and never disables the others,
	/// so the scene's own inactive state keeps the rest hidden.
	/// </summary>
	public GameObject level1;

	public GameObject level2;

	public GameObject level3;

	public GameObject level4;

	public GameObject level5;

	public GameObject level6;

	public GameObject level7;

	public GameObject level8;

	public GameObject level9;

	public GameObject level10;

	/// <summary>
	/// Each bus is enabled together with its camera, and both buses are deactivated again when the
	/// timer runs out.
	/// </summary>
	public GameObject busSmall;

	public GameObject busmid;

	public GameObject camerasmall;

	public GameObject cameramid;

	/// <summary>
	/// Shown by timer at time-out, after game_panel has been hidden.
	/// </summary>
	public GameObject faild_panel;

	public GameObject game_panel;

	public Text timertext;

	/// <summary>
	/// Per-level signs, enabled together with the matching level object.
	/// </summary>
	public GameObject sign1;

	public GameObject sign2;

	public GameObject sign3;

	public GameObject sign4;

	public GameObject sign5;

	public GameObject sign6;

	public GameObject sign7;

	public GameObject sign8;

	public GameObject sign9;

	public GameObject sign10;

	private Menu_Controller menu_c;

	private void Start()
	{
        // Each network is started first. AdMob, Heyzap and AppLovin also load an interstitial up
        // front, so timer has something to show at the end of the level.
        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();
		StartAppWrapper.init();
 		AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		// Every branch follows one pattern: enable the level and its sign, set the limit, start
		// timer, then place the chosen bus. For example, levelcheck 5 with buscheck 2 enables
		// level5, sign5, busmid and cameramid. It sets timercount to 70 and puts busmid at
		// (507.29, 2.84, 74.24), turned -90 degrees about Y.
		if (Level_Manager2.levelcheck == 1f)
		{
			this.level1.SetActive(true);
			this.sign1.SetActive(true);
			Level_Manager2.timercount = 60f;
			// The coroutine waits one second before its first text update, so the bus placement
			// that follows in this branch is done long before any countdown shows.
			base.StartCoroutine(this.timer());
			if (Level_Manager2.buscheck == 1f)
			{
				this.busSmall.SetActive(true);
				this.camerasmall.SetActive(true);
				// For a given level both bus variants share the same start position and rotation;
				// only the object and its camera differ.
				this.busSmall.transform.position = new Vector3(-425.3f, 2.89f, 423.398f);
				this.busSmall.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
			}
			else if (Level_Manager2.buscheck == 2f)
			{
				this.busmid.SetActive(true);
				this.cameramid.SetActive(true);
				this.busmid.transform.position = new Vector3(-425.3f, 2.89f, 423.398f);
				this.busmid.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
			}
		}
		else if (Level_Manager2.levelcheck == 2f)
		{
			this.sign2.SetActive(true);
			this.level2.SetActive(true);
			Level_Manager2.timercount = 60f;
			base.StartCoroutine(this.timer());
			if (Level_Manager2.buscheck == 1f)
			{
				this.busSmall.SetActive(true);
				this.camerasmall.SetActive(true);
				this.busSmall.transform.position = new Vector3(-240.26f, 2.84f, 420.7958f);
				this.busSmall.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
			}
			else if (Level_Manager2.buscheck == 2f)
			{
				this.busmid.SetActive(true);
				this.cameramid.SetActive(true);
				this.busmid.transform.position = new Vector3(-240.26f, 2.84f, 420.7958f);
				this.busmid.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
			}
		}
		else if (Level_Manager2.levelcheck == 3f)
		{
			this.sign3.SetActive(true);
			Level_Manager2.timercount = 60f;
			base.StartCoroutine(this.timer());
			this.level3.SetActive(true);
			if (Level_Manager2.buscheck == 1f)
			{
				this.busSmall.SetActive(true);
				this.camerasmall.SetActive(true);
				// Yaw by level: 3 and 9 use 0 degrees, 10 uses 180, 5 to 8 use -90, and 1, 2 and 4
				// use 90.
				this.busSmall.transform.position = new Vector3(46.1f, 2.84f, 466.2f);
				this.busSmall.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			}
			else if (Level_Manager2.buscheck == 2f)
			{
				this.busmid.SetActive(true);
				this.cameramid.SetActive(true);
				this.busmid.transform.position = new Vector3(46.1f, 2.84f, 466.2f);
				this.busmid.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			}
		}
		else if (Level_Manager2.levelcheck == 4f)
		{
			this.sign4.SetActive(true);
			Level_Manager2.timercount = 60f;
			base.StartCoroutine(this.timer());
			this.level4.SetActive(true);
			if (Level_Manager2.buscheck == 1f)
			{
				this.busSmall.SetActive(true);
				this.camerasmall.SetActive(true);
				this.busSmall.transform.position = new Vector3(483.5f, 2.84f, 421.27f);
				this.busSmall.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
			}
			else if (Level_Manager2.buscheck == 2f)
			{
				this.busmid.SetActive(true);
				this.cameramid.SetActive(true);
				this.busmid.transform.position = new Vector3(483.5f, 2.84f, 421.27f);
				this.busmid.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
			}
		}
		else if (Level_Manager2.levelcheck == 5f)
		{
			this.sign5.SetActive(true);
			Level_Manager2.timercount = 70f;
			base.StartCoroutine(this.timer());
			this.level5.SetActive(true);
			if (Level_Manager2.buscheck == 1f)
			{
				this.busSmall.SetActive(true);
				this.camerasmall.SetActive(true);
				this.busSmall.transform.position = new Vector3(507.29f, 2.84f, 74.24f);
				this.busSmall.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
			}
			else if (Level_Manager2.buscheck == 2f)
			{
				this.busmid.SetActive(true);
				this.cameramid.SetActive(true);
				this.busmid.transform.position = new Vector3(507.29f, 2.84f, 74.24f);
				this.busmid.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
			}
		}
		else if (Level_Manager2.levelcheck == 6f)
		{
			this.sign6.SetActive(true);
			Level_Manager2.timercount = 70f;
			base.StartCoroutine(this.timer());
			this.level6.SetActive(true);
			if (Level_Manager2.buscheck == 1f)
			{
				this.busSmall.SetActive(true);
				this.camerasmall.SetActive(true);
				this.busSmall.transform.position = new Vector3(462.06f, 2.84f, -144.5f);
				this.busSmall.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
			}
			else if (Level_Manager2.buscheck == 2f)
			{
				this.busmid.SetActive(true);
				this.cameramid.SetActive(true);
				this.busmid.transform.position = new Vector3(462.06f, 2.84f, -144.5f);
				this.busmid.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
			}
		}
		else if (Level_Manager2.levelcheck == 7f)
		{
			this.sign7.SetActive(true);
			Level_Manager2.timercount = 80f;
			base.StartCoroutine(this.timer());
			this.level7.SetActive(true);
			if (Level_Manager2.buscheck == 1f)
			{
				this.busSmall.SetActive(true);
				this.camerasmall.SetActive(true);
				this.busSmall.transform.position = new Vector3(337.9f, 2.84f, -433.73f);
				this.busSmall.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
			}
			else if (Level_Manager2.buscheck == 2f)
			{
				this.busmid.SetActive(true);
				this.cameramid.SetActive(true);
				this.busmid.transform.position = new Vector3(337.9f, 2.84f, -433.73f);
				this.busmid.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
			}
		}
		else if (Level_Manager2.levelcheck == 8f)
		{
			this.sign8.SetActive(true);
			Level_Manager2.timercount = 80f;
			base.StartCoroutine(this.timer());
			this.level8.SetActive(true);
			if (Level_Manager2.buscheck == 1f)
			{
				this.busSmall.SetActive(true);
				this.camerasmall.SetActive(true);
				this.busSmall.transform.position = new Vector3(-122.7f, 2.84f, -230.5f);
				this.busSmall.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
			}
			else if (Level_Manager2.buscheck == 2f)
			{
				this.busmid.SetActive(true);
				this.cameramid.SetActive(true);
				this.busmid.transform.position = new Vector3(-122.7f, 2.84f, -230.5f);
				this.busmid.transform.rotation = Quaternion.Euler(0f, -90f, 0f);
			}
		}
		else if (Level_Manager2.levelcheck == 9f)
		{
			this.sign9.SetActive(true);
			Level_Manager2.timercount = 90f;
			base.StartCoroutine(this.timer());
			this.level9.SetActive(true);
			if (Level_Manager2.buscheck == 1f)
			{
				this.busSmall.SetActive(true);
				this.camerasmall.SetActive(true);
				this.busSmall.transform.position = new Vector3(-300.94f, 2.84f, 144.16f);
				this.busSmall.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			}
			else if (Level_Manager2.buscheck == 2f)
			{
				this.busmid.SetActive(true);
				this.cameramid.SetActive(true);
				this.busmid.transform.position = new Vector3(-300.94f, 2.84f, 144.16f);
				this.busmid.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			}
		}
		else if (Level_Manager2.levelcheck == 10f)
		{
			this.sign10.SetActive(true);
			Level_Manager2.timercount = 90f;
			base.StartCoroutine(this.timer());
			this.level10.SetActive(true);
			if (Level_Manager2.buscheck == 1f)
			{
				this.busSmall.SetActive(true);
				this.camerasmall.SetActive(true);
				this.busSmall.transform.position = new Vector3(45.71f, 2.84f, 398.86f);
				this.busSmall.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
			}
			else if (Level_Manager2.buscheck == 2f)
			{
				this.busmid.SetActive(true);
				this.cameramid.SetActive(true);
				this.busmid.transform.position = new Vector3(45.71f, 2.84f, 398.86f);
				this.busmid.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
			}
		}
	}

	private void Update()
	{
	}

	/// <summary>
	/// Waits one second of scaled time, shows the value, then decrements. The loop runs while
	/// timercount is above -1, so a 60 second limit shows LEFT60 down to LEFT0, with no space, over
	/// 61 waits. A start value of -1 or lower skips straight to the time-out sequence.
	/// </summary>
	private IEnumerator timer()
	{
		while (Level_Manager2.timercount > -1f)
		{
			yield return new WaitForSeconds(1f);
			this.timertext.text = "LEFT" + Level_Manager2.timercount;
			Level_Manager2.timercount -= 1f;
		}
		// Only one interstitial is shown: Heyzap if it has one available, otherwise Unity Ads if
		// ready, otherwise AppLovin, which is called without a readiness check.
		if (HZInterstitialAd.IsAvailable())
		{
			HZInterstitialAd.Show();
		}
		else if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}
		else
		{
			AppLovin.ShowInterstitial();
		}
        // All six named native banners are removed first. Native4 and Native5 are then shown again
        // below under the same names, with new sizes and corners.
        admob.Admob.Instance().removeNativeBanner("Native1");
        admob.Admob.Instance().removeNativeBanner("Native2");
        admob.Admob.Instance().removeNativeBanner("Native3");
        admob.Admob.Instance().removeNativeBanner("Native4");
        admob.Admob.Instance().removeNativeBanner("Native5");
        admob.Admob.Instance().removeNativeBanner("Native6");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_LEFT, 0, "YOUR_ADMOB_NATIVE_UNIT_ID_1", "Native4");
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 132), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_NATIVE_UNIT_ID_2", "Native5");
		// Hiding both buses covers either buscheck choice without tracking which one was enabled.
		game_panel.SetActive(false);
        busmid.SetActive(false);
        busSmall.SetActive(false);
		faild_panel.SetActive(true);
        // A time scale of zero halts scaled time, including any WaitForSeconds elsewhere, so
        // whatever resumes play has to set it back.
        Time.timeScale = 0f;
	}
}
