/*
 * Drives the menu, gameplay and timed scenes through the helpers that JobTests inherits from Play,
 * and checks the outcome of each click, contact or wait. The checks cover which objects are
 * active, the script statics, saved values, texts and the lines the ad classes print. Each test
 * loads a scene or a level and runs frames for set seconds. Pairs of waits such as 0.9 s and then
 * 0.2 s more bracket a delayed reaction between two checks, showing when it happens to within the
 * second wait.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each job that the game offers a player, named after it.</summary>
public class JobTests : Play
{
    /// <summary>
    /// Counts non-overlapping occurrences of the exact line. Regex.Escape keeps the dots and
    /// question marks of an address literal instead of letting them act as patterns.
    /// </summary>
    static int Count(string text, string line) => Regex.Matches(text, Regex.Escape(line)).Count;

    /// <summary>
    /// Passes when actual lies within 0.01 of expected, bounds included, since the rotation math in
    /// floats is not exact.
    /// </summary>
    static void Near(float expected, float actual) => Assert.InRange(actual, expected - 0.01f, expected + 0.01f);

    /// <summary>
    /// Checks that the object's forward equals the unit vector from its position towards the point,
    /// one component at a time.
    /// </summary>
    static void Facing(GameObject obj, Vector3 to)
    {
        var p = obj.transform.position;
        float dx = to.x - p.x, dy = to.y - p.y, dz = to.z - p.z, length = MathF.Sqrt(dx * dx + dy * dy + dz * dz);
        var f = obj.transform.forward;
        Near(dx / length, f.x); Near(dy / length, f.y); Near(dz / length, f.z);
    }

    /// <summary>
    /// The loading text gains one dot every 0.2 s: one dot at 0.2 s and six at 1.2 s, then back to
    /// plain "Loading" at 1.4 s.
    /// </summary>
    [Fact]
    public void LoadingScreen()
    {
        Load(0);
        Assert.True(Shown("loadingsc"));
        Assert.Equal("Loading", Part<Text>("loadingtext").text);
        Wait(0.2f);
        Assert.Equal("Loading .", Part<Text>("loadingtext").text);
        Wait(1.0f);
        Assert.Equal("Loading ......", Part<Text>("loadingtext").text);
        Wait(0.2f);
        Assert.Equal("Loading", Part<Text>("loadingtext").text);
        // At 3.9 s the screen still shows and the B_L banner has not been printed; by 4.1 s the
        // screen is gone, both banners are shown and an interstitial is loaded.
        Wait(2.5f);
        Assert.True(Shown("loadingsc"));
        Assert.DoesNotContain("B_L", Said());
        Wait(0.2f);
        Assert.False(Shown("loadingsc"));
        var said = Said();
        Assert.Contains("AdMob: banner B_L shown (MediumRectangle, BOTTOM_LEFT)", said);
        Assert.Contains("AdMob: banner T_C shown (SmartBanner, TOP_CENTER)", said);
        Assert.True(admob.Admob.Instance().isInterstitialReady());
    }

    /// <summary>
    /// A later environment choice overwrites an earlier one: Green gives env_check 1 and Snow gives
    /// 2.
    /// </summary>
    [Fact]
    public void EnvironmentChoice()
    {
        Load(0);
        Click<Menu_Controller>(m => m.Green());
        Assert.Equal(1, Menu_Controller.env_check);
        Click<Menu_Controller>(m => m.Snow());
        Assert.Equal(2, Menu_Controller.env_check);
    }

    /// <summary>
    /// Right_Check steps forward through the vehicles and Left_Check steps back, with taxicheck
    /// following the shown one. The second vehicle shows lock1 and nextlock1. Saving L21 before the
    /// move to the third leaves lock2 and nextlock2 hidden there, while lock1 still shows on
    /// stepping back. start then back_cars_selection returns to the first vehicle with taxicheck 1.
    /// </summary>
    [Fact]
    public void CarPicker()
    {
        Load(0);
        Click<Menu_Controller>(m => m.Right_Check());
        Assert.Equal(2, Level_Manager.taxicheck);
        Assert.True(Shown("hammar") && Shown("racebar2") && Shown("hand2") && Shown("lock1") && Shown("nextlock1"));
        Assert.False(Shown("ferrari") || Shown("racebar1") || Shown("hand1"));
        PlayerPrefs.SetFloat("L21", 21);
        Click<Menu_Controller>(m => m.Right_Check());
        Assert.True(Shown("car_1") && Shown("racebar3") && Shown("hand3"));
        Assert.False(Shown("hammar") || Shown("lock1") || Shown("lock2") || Shown("nextlock2"));
        Click<Menu_Controller>(m => m.Left_Check());
        Assert.Equal(2, Level_Manager.taxicheck);
        Assert.True(Shown("hammar") && Shown("lock1"));
        Click<Menu_Controller>(m => m.start_car_selection());
        Click<Menu_Controller>(m => m.back_cars_selection());
        Assert.Equal(1, Level_Manager.taxicheck);
        Assert.True(Shown("ferrari"));
        Assert.False(Shown("hammar") || Shown("lock1"));
    }

    /// <summary>
    /// With Unity Ads initialised, car2 on the third vehicle shows an ad, saves L21 as 21 and hides
    /// that vehicle's locks.
    /// </summary>
    [Fact]
    public void CarUnlockByAd()
    {
        Load(0);
        Advertisement.Initialize("game id");
        Click<Menu_Controller>(m => m.Right_Check());
        Click<Menu_Controller>(m => m.Right_Check());
        Assert.True(Shown("lock2") && Shown("nextlock2"));
        Click<Menu_Controller>(m => m.car2());
        Assert.Contains("Unity Ads: ad shown", Said());
        Assert.Equal(21, PlayerPrefs.GetFloat("L21"));
        Assert.False(Shown("lock2") || Shown("nextlock2"));
    }

    /// <summary>
    /// The 4.1 s wait lets the loading screen end first. Level3 sets levelcheck 3 and shows the
    /// loading screen and a TOP_CENTER medium rectangle. The interstitial comes between 1.9 and 2.0
    /// s after the click, and the level scene replaces the menu between 3.9 and 4.1 s.
    /// </summary>
    [Fact]
    public void LevelChoice()
    {
        Load(0);
        Wait(4.1f);
        Click<Menu_Controller>(m => m.Green());
        Said();
        Click<Menu_Controller>(m => m.Level3());
        Assert.Equal(3, Level_Manager.levelcheck);
        Assert.True(Shown("loadingsc"));
        Assert.Contains("AdMob: banner T_C shown (MediumRectangle, TOP_CENTER)", Said());
        Wait(1.9f);
        Assert.DoesNotContain("interstitial", Said());
        Wait(0.1f);
        Assert.Contains("AdMob: interstitial shown", Said());
        Wait(1.9f);
        Assert.True(Shown("Menu_Controller"));
        Wait(0.2f);
        Assert.True(Shown("level3"));
        Assert.True(Shown("Level_Manager"));
    }

    /// <summary>
    /// Values saved before the menu loads: L4 and L12 hide U_4 and U_12 while U_5 and U_11 stay
    /// shown, and L22 leaves the fourth vehicle, car_2, without lock3 or nextlock3.
    /// </summary>
    [Fact]
    public void SavedUnlocksShown()
    {
        PlayerPrefs.SetFloat("L4", 4);
        PlayerPrefs.SetFloat("L12", 12);
        PlayerPrefs.SetFloat("L22", 22);
        Load(0);
        Assert.False(Shown("U_4") || Shown("U_12"));
        Assert.True(Shown("U_5") && Shown("U_11"));
        // Three steps right reach the fourth vehicle.
        for (int n = 0; n < 3; n++) Click<Menu_Controller>(m => m.Right_Check());
        Assert.True(Shown("car_2"));
        Assert.False(Shown("lock3") || Shown("nextlock3"));
    }

    /// <summary>
    /// Next returns to the menu on the level panel of the level's environment, not the start panel.
    /// One frame later nextcheck reads 0 and the B_L banner has been shown.
    /// </summary>
    [Theory]
    [InlineData(1, "levelpanel_1", "levelpanel_2")]
    [InlineData(2, "levelpanel_2", "levelpanel_1")]
    public void BackFromALevel(int env, string panel, string other)
    {
        Level(env, 3, 1);
        Click<Game_Manager>(g => g.Next());
        Wait(Engine.Step);
        Assert.True(Shown(panel));
        Assert.False(Shown(other) || Shown("startpanel"));
        Assert.Equal(0, Game_Manager.nextcheck);
        Assert.Contains("AdMob: banner B_L shown", Said());
    }

    /// <summary>
    /// Both scenes open the rating and privacy pages. The two rating addresses differ, while the
    /// privacy address is the same in both, so it must appear twice.
    /// </summary>
    [Fact]
    public void RateUsAndPrivacy()
    {
        Load(0);
        Click<Menu_Controller>(m => m.RateUS());
        Click<Menu_Controller>(m => m.Privacy());
        Level(1, 1, 1);
        Click<Game_Manager>(g => g.RateUS());
        Click<Game_Manager>(g => g.Privacy());
        var said = Said();
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.example.uphilldriving", said);
        Assert.Contains("open URL: https://play.google.com/store/apps/details?id=com.example.busgame", said);
        Assert.Equal(2, Count(said, "open URL: https://privacy.example/privacy-policy/"));
    }

    /// <summary>
    /// Compares the whole printed output after each placement. Color selection shows only the T_C
    /// smart banner, the other three placements show B_L then T_C in that order, and each
    /// Back_Startapp press shows one StartApp ad.
    /// </summary>
    [Fact]
    public void MenuAdPlacements()
    {
        Load(0);
        Said();
        Click<Menu_Controller>(m => m.Color_Selection_Ads());
        Assert.Equal("AdMob: banner T_C shown (SmartBanner, TOP_CENTER)", Said().Trim());
        Click<Menu_Controller>(m => m.Env_Selection_Ads());
        var both = "AdMob: banner B_L shown (MediumRectangle, BOTTOM_LEFT)" + Environment.NewLine + "AdMob: banner T_C shown (SmartBanner, TOP_CENTER)";
        Assert.Equal(both, Said().Trim());
        Click<Menu_Controller>(m => m.Level_Selection_Ads());
        Assert.Equal(both, Said().Trim());
        Click<Menu_Controller>(m => m.Menu_Ads());
        Assert.Equal(both, Said().Trim());
        Assert.True(admob.Admob.Instance().isInterstitialReady());
        Click<Menu_Controller>(m => m.Back_Startapp());
        Click<Menu_Controller>(m => m.Back_Startapp());
        Assert.Equal(2, Count(Said(), "StartApp: ad shown"));
    }

    /// <summary>
    /// Level 3 with the second vehicle: only hammar and its camera show, sound_odd plays and
    /// sound_even does not. The expected forward is (sin yaw, 0, cos yaw) for a yaw of -108.6
    /// degrees.
    /// </summary>
    [Fact]
    public void LevelStart()
    {
        Level(1, 3, 2);
        Assert.True(Shown("level3") && Shown("hammar") && Shown("camerahammar"));
        Assert.True(Part<AudioSource>("sound_odd").isPlaying);
        Assert.False(Part<AudioSource>("sound_even").isPlaying);
        Assert.False(Shown("ferrari") || Shown("car1") || Shown("car2") || Shown("level2"));
        var p = O("hammar").transform.position;
        Near(312.05f, p.x); Near(2.86f, p.y); Near(128.46f, p.z);
        var f = O("hammar").transform.forward;
        Near(MathF.Sin(-108.6f * MathF.PI / 180), f.x); Near(0, f.y); Near(MathF.Cos(-108.6f * MathF.PI / 180), f.z);
    }

    /// <summary>
    /// Only the third vehicle's controller is enabled. Environment 1 sets skybox1 and terrar1 and
    /// leaves the road material unset; environment 2 sets skybox2, terrar2 and roadtexture2. The
    /// readiness check passes only if Initialize, Fetch and PreloadInterstitial have all run.
    /// </summary>
    [Theory]
    [InlineData(1, "skybox1", "terrar1", "terrar2", null)]
    [InlineData(2, "skybox2", "terrar2", "terrar1", "roadtexture2")]
    public void VehicleAndEnvironment(int env, string sky, string terrain, string otherTerrain, string road)
    {
        Level(env, 1, 3);
        Assert.Equal(new[] { false, false, true, false }, Vehicles.Select(v => Part<RCC_CarControllerV3>(v).enabled));
        Assert.Equal(sky, RenderSettings.skybox.name);
        Assert.True(Shown(terrain));
        Assert.False(Shown(otherTerrain));
        Assert.Equal(road, Part<Renderer>("road").material?.name);
        Assert.True(Advertisement.IsReady() && Heyzap.HZInterstitialAd.IsAvailable() && AppLovin.IsPreloadedInterstitialVideo());
        Assert.Contains("AdMob: banner T_L shown (Banner, TOP_LEFT)", Said());
    }

    /// <summary>Also the rule that the third press returns to buttons and the cycle starts again.</summary>
    [Fact]
    public void Steering()
    {
        Level(1, 1, 1);
        // The enabled states of the wheel, left and right images, in that order.
        bool[] Images() => new[] { Part<Image>("steering").enabled, Part<Image>("left").enabled, Part<Image>("right").enabled };
        var rcc = RCC_Settings.Instance;
        Click<Game_Manager>(g => g.Controls());
        Assert.Equal(new[] { true, false, false }, Images());
        Assert.True(rcc.useSteeringWheelForSteering && !rcc.useAccelerometerForSteering && Shown("steeroff") && !Shown("steeron"));
        Click<Game_Manager>(g => g.Controls());
        Assert.Equal(new[] { false, false, false }, Images());
        Assert.True(!rcc.useSteeringWheelForSteering && rcc.useAccelerometerForSteering);
        Click<Game_Manager>(g => g.Controls());
        Assert.Equal(new[] { false, true, true }, Images());
        Assert.True(!rcc.useSteeringWheelForSteering && !rcc.useAccelerometerForSteering && Shown("steeron") && !Shown("steeroff"));
        Assert.Equal(0, Game_Manager.i);
        Click<Game_Manager>(g => g.Controls());
        Assert.Equal(new[] { true, false, false }, Images());
    }

    /// <summary>
    /// For the fourth vehicle, CameraOut swaps cameraCar2 for rcccamcar2, and CameraInn swaps them
    /// back.
    /// </summary>
    [Fact]
    public void Camera()
    {
        Level(1, 2, 4);
        Assert.True(Shown("cameraCar2"));
        Click<Game_Manager>(g => g.CameraOut());
        Assert.False(Shown("cameraCar2"));
        Assert.True(Shown("rcccamcar2"));
        Click<Game_Manager>(g => g.CameraInn());
        Assert.True(Shown("cameraCar2"));
        Assert.False(Shown("rcccamcar2"));
    }

    /// <summary>
    /// Pause shows pause_panel, sets timeScale to 0.001 and shows a Unity ad; Resume restores 1 and
    /// the T_L banner. Next sets nextcheck to 1 and returns to the menu. Menu restores timeScale 1
    /// even from 0.01.
    /// </summary>
    [Fact]
    public void PauseResumeRestartNextMenu()
    {
        Level(1, 5, 1);
        Said();
        Click<Game_Manager>(g => g.Pause());
        Assert.True(Shown("pause_panel"));
        Assert.Equal(0.001f, Time.timeScale);
        Assert.Contains("Unity Ads: ad shown", Said());
        Click<Game_Manager>(g => g.Resume());
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("AdMob: banner T_L shown (Banner, TOP_LEFT)", Said());
        var level = O("level5");
        Click<Game_Manager>(g => g.Restart());
        Wait(Engine.Step);
        // A different object under the same name shows that Restart rebuilt the level rather than
        // reusing it.
        Assert.NotSame(level, O("level5"));
        Assert.True(Shown("level5") && Shown("ferrari"));
        Click<Game_Manager>(g => g.Next());
        Assert.Equal(1, Game_Manager.nextcheck);
        Assert.True(Shown("Menu_Controller"));
        Level(1, 5, 1);
        Time.timeScale = 0.01f;
        Click<Game_Manager>(g => g.Menu());
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("Menu_Controller"));
    }

    /// <summary>
    /// At speed 0, a 0.9 s stay in pickbox changes nothing, and a further 2.2 s makes the vehicle
    /// kinematic and starts the pick-up. The passenger's entry counts 1 and hides it. One more
    /// short stay moves on to the drop-off and frees the vehicle.
    /// </summary>
    [Fact]
    public void PassengerPickUp()
    {
        Level(1, 1, 2);
        Part<RCC_CarControllerV3>("hammar").speed = 0;
        Stay("pickbox", 0.9f);
        Assert.False(Part<Rigidbody>("hammar").isKinematic);
        Stay("pickbox", 2.2f);
        Assert.True(Part<Rigidbody>("hammar").isKinematic);
        Assert.True(Shown("hammar_cam_animation") && Shown("pick_drop_loading") && Shown("pick_passengers") && Shown("passenger"));
        Assert.False(Shown("wait_passengers") || Shown("pickpoint") || Shown("dropbox"));
        Assert.True(O("passenger").transform.position.z > 0);
        Enter("passenger");
        Assert.Equal(1, Passnger_Count.pass_count);
        Assert.False(Shown("passenger"));
        Stay("pickbox", 0.1f);
        Assert.True(Shown("droppoing") && Shown("dropbox"));
        Assert.False(Shown("pickbox") || Shown("hammar_cam_animation") || Shown("pick_drop_loading"));
        Assert.False(Part<Rigidbody>("hammar").isKinematic);
    }

    /// <summary>
    /// After the pick-up, 1.1 s in dropbox shows hammar_passenger and the camera animation. Within
    /// the next 2 s the complete panel shows, every vehicle is hidden, timeScale is 0.01 and L4 is
    /// saved as 4. Exactly one Unity ad follows within a further second.
    /// </summary>
    [Fact]
    public void DropOffLevelComplete()
    {
        Level(1, 3, 2);
        PickUp("hammar");
        Said();
        Stay("dropbox", 1.1f);
        Assert.True(Shown("hammar_passenger") && Shown("hammar_cam_animation"));
        Assert.False(Shown("colorbox"));
        Assert.False(Shown("completer_panel"));
        Wait(2);
        Assert.True(Shown("completer_panel") && Shown("nextbutton"));
        // Passes only if Shown is false for every vehicle name.
        Assert.DoesNotContain(Vehicles, Shown);
        Assert.Equal(0.01f, Time.timeScale);
        Assert.Equal(4, PlayerPrefs.GetFloat("L4"));
        Wait(1);
        Assert.Equal(1, Count(Said(), "Unity Ads: ad shown"));
    }

    /// <summary>
    /// The game-over panel appears between 0.9 and 1.1 s after the crash contact, hiding the game
    /// panel and vehicles and setting timeScale to 0.01. One Heyzap interstitial follows within a
    /// second, and failed stays false.
    /// </summary>
    [Fact]
    public void Crash()
    {
        Level(1, 2, 1);
        Said();
        Enter("crash");
        Wait(0.9f);
        Assert.False(Shown("gameover_panel"));
        Wait(0.2f);
        Assert.True(Shown("gameover_panel"));
        Assert.False(Shown("gamepanel") || Vehicles.Any(Shown));
        Assert.Equal(0.01f, Time.timeScale);
        Wait(1);
        Assert.Equal(1, Count(Said(), "Heyzap: interstitial shown"));
        Assert.False(Game_Manager.failed);
    }

    /// <summary>
    /// The arrow faces the target of the current level, the pointer faces the chosen vehicle, and
    /// the spinner gains 25 degrees of yaw in one second.
    /// </summary>
    [Fact]
    public void Guides()
    {
        Level(1, 4, 3);
        Facing(O("arrow"), O("s4").transform.position);
        Facing(O("pointer"), O("car1").transform.position);
        // Changing the level static mid-level is enough; after one frame the arrow faces s7.
        Level_Manager.levelcheck = 7;
        Wait(Engine.Step);
        Facing(O("arrow"), O("s7").transform.position);
        // Only the yaw difference over the second is checked, so the starting angle does not
        // matter.
        float Yaw() => MathF.Atan2(O("spinner").transform.forward.x, O("spinner").transform.forward.z) * 180 / MathF.PI;
        float before = Yaw();
        Wait(1);
        Near(25, Yaw() - before);
    }

    /// <summary>
    /// Level 3 with bus 1 places busSmall and shows its camera. The timer reads LEFT60 after 1 s
    /// and LEFT59 after 2 s. At 61.5 s it reads LEFT0 with game over, timeScale 0, a Heyzap
    /// interstitial and a 280x250 native banner.
    /// </summary>
    [Fact]
    public void TimedLevel()
    {
        Level_Manager2.levelcheck = 3;
        Level_Manager2.buscheck = 1;
        Load(2);
        Assert.True(Shown("level3") && Shown("sign3") && Shown("busSmall") && Shown("camerasmall"));
        var p = O("busSmall").transform.position;
        Near(46.1f, p.x); Near(2.84f, p.y); Near(466.2f, p.z);
        Wait(1);
        Assert.Equal("LEFT60", Part<Text>("timertext").text);
        Wait(1);
        Assert.Equal("LEFT59", Part<Text>("timertext").text);
        Wait(59.5f);
        Assert.Equal("LEFT0", Part<Text>("timertext").text);
        Assert.True(Shown("gameover_panel"));
        Assert.False(Shown("game_panel") || Shown("busSmall") || Shown("busmid"));
        Assert.Equal(0, Time.timeScale);
        var said = Said();
        Assert.Contains("Heyzap: interstitial shown", said);
        Assert.Contains("AdMob: native banner Native4 shown (280x250, BOTTOM_LEFT)", said);
    }
}
