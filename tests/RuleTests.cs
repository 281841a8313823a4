/*
 * Checks edge cases of the menu, the gameplay scene and the timed scene through the Play harness.
 * Each test sets statics or PlayerPrefs, loads a scene, drives it with clicks, triggers and waits,
 * then asserts which objects are shown, what was saved and what was printed. Theories run one
 * scenario per data row, often one at each end of a range.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class RuleTests : Play
{
    /// <summary>
    /// env_check is 0 from the constructor, so even after 4.5 seconds the level stays 1, the menu
    /// stays up and no loading screen or interstitial appears.
    /// </summary>
    [Fact]
    public void LevelButtonsDoNothingWithoutAnEnvironment()
    {
        Load(0);
        Click<Menu_Controller>(m => m.Level5());
        Wait(4.5f);
        Assert.Equal(1, Level_Manager.levelcheck);
        Assert.True(Shown("Menu_Controller"));
        Assert.False(Shown("loadingsc"));
        Assert.DoesNotContain("interstitial", Said());
    }

    /// <summary>
    /// Rows: at car 1 pressing left, and at car 4 pressing right; taxicheck doesn't move and that
    /// end's car stays shown.
    /// </summary>
    [Theory]
    [InlineData(1, false, "ferrari")]
    [InlineData(4, true, "car_2")]
    public void CarPickerStopsAtItsEnds(int end, bool right, string car)
    {
        Load(0);
        Level_Manager.taxicheck = end;
        Click<Menu_Controller>(m => { if (right) m.Right_Check(); else m.Left_Check(); });
        Assert.Equal(end, Level_Manager.taxicheck);
        Assert.True(Shown(car));
    }

    /// <summary>Leaving a sub-screen on car 3 shows car 3's locks, not car 4's.</summary>
    [Fact]
    public void BackOnCar3ShowsItsOwnLock()
    {
        // Saved before Load, so the menu reads it when it starts.
        PlayerPrefs.SetFloat("L22", 22);
        Load(0);
        Click<Menu_Controller>(m => m.Right_Check());
        Click<Menu_Controller>(m => m.Right_Check());
        Click<Menu_Controller>(m => m.back_cars_selection());
        Assert.True(Shown("lock2") && Shown("nextlock2"));
        Assert.False(Shown("lock3") || Shown("nextlock3"));
    }

    [Fact]
    public void CarUnlockWithNoAdReadyDoesNothing()
    {
        // A new launch: the Unity Ads SDK not yet initialised, which the menu never does.
        typeof(Advertisement).GetField("initialised", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        Load(0);
        Click<Menu_Controller>(m => m.Right_Check());
        Click<Menu_Controller>(m => m.car1());
        // L20 still 0 and both locks still shown: the unlock didn't happen.
        Assert.Equal(0, PlayerPrefs.GetFloat("L20"));
        Assert.True(Shown("lock1") && Shown("nextlock1"));
        Assert.DoesNotContain("Unity Ads", Said());
    }

    /// <summary>
    /// Rows: pick box at speed 1, drop box at speed 0.5; the drop row first does a full pick-up.
    /// </summary>
    [Theory]
    [InlineData("pickbox", 1, "wait_passengers")]
    [InlineData("dropbox", 0.5, "colorbox")]
    public void MovingVehicleNeitherBoardsNorDrops(string box, float speed, string stillShown)
    {
        Level(1, 2, 3);
        if (box == "dropbox") PickUp("car1");
        Part<RCC_CarControllerV3>("car1").speed = speed;
        // Longer than PickUp's 1.1 seconds, so only the speed stops the boarding or drop.
        Stay(box, 1.5f);
        Wait(2.5f);
        Assert.True(Shown(stillShown) && Shown("car1"));
        Assert.False(Part<Rigidbody>("car1").isKinematic || Shown("car1_cam_animation") || Shown("completer_panel"));
        Assert.Equal(1, Time.timeScale);
    }

    /// <summary>
    /// Row 1: environment 2, level 3 saves L13 = 13 and shows the next button. Row 2: environment
    /// 1, level 10 leaves L11 at 0 and hides it.
    /// </summary>
    [Theory]
    [InlineData(2, 3, "L13", 13, true)]
    [InlineData(1, 10, "L11", 0, false)]
    public void DropOffSavesTheNextLevelOfItsEnvironment(int env, int level, string key, float saved, bool next)
    {
        Level(env, level, 1);
        PickUp("ferrari");
        Stay("dropbox", 1.1f);
        Wait(2);
        Assert.True(Shown("completer_panel"));
        Assert.Equal(saved, PlayerPrefs.GetFloat(key));
        // For environment 1 the key is level + 10, otherwise level + 1: environment 1, level 10
        // checks L20, and environment 2, level 3 checks L4.
        Assert.Equal(0, PlayerPrefs.GetFloat("L" + (env == 1 ? level + 10 : level + 1)));
        Assert.Equal(next, Shown("nextbutton"));
    }

    [Theory]
    [InlineData(11, 2, null)]
    [InlineData(3, 5, "level3")]
    public void LevelOrVehicleOutOfRangeActivatesNothing(float level, float vehicle, string shown)
    {
        // Loads scene 1 once, then reloads it with the out-of-range values.
        Level(1, 1, 1);
        Level_Manager.levelcheck = level;
        Level_Manager.taxicheck = vehicle;
        Load(1);
        // SingleOrDefault gives null when no level is shown and throws if more than one is.
        Assert.Equal(shown, Enumerable.Range(1, 10).Select(n => "level" + n).SingleOrDefault(Shown));
        Assert.False(Vehicles.Any(Shown) || Shown("cameraferrari") || Shown("camerahammar") || Shown("cameraCar1") || Shown("cameraCar2"));
    }

    /// <summary>
    /// Level 11 shows no level and no game-over panel even after 62 seconds. Level 2 with bus 3
    /// shows level2 and reaches game over without any bus.
    /// </summary>
    [Theory]
    [InlineData(11, 1, null)]
    [InlineData(2, 3, "level2")]
    public void TimedLevelOutOfRangeActivatesNothing(float level, float bus, string shown)
    {
        Level_Manager2.levelcheck = level;
        Level_Manager2.buscheck = bus;
        Load(2);
        Wait(62);
        Assert.Equal(shown, Enumerable.Range(1, 10).Select(n => "level" + n).SingleOrDefault(Shown));
        Assert.False(Shown("busSmall") || Shown("busmid") || Shown("camerasmall") || Shown("cameramid"));
        Assert.Equal(shown != null, Shown("gameover_panel"));
    }

    /// <summary>
    /// Bus 1 shows busSmall and bus 2 shows busmid. The limit rises with the level: for level 4,
    /// game over is still hidden at 60.5 seconds and shown by 61.5.
    /// </summary>
    [Theory]
    [InlineData(4, 2, 60, "busmid", "busSmall")]
    [InlineData(6, 1, 70, "busSmall", "busmid")]
    [InlineData(7, 2, 80, "busmid", "busSmall")]
    [InlineData(9, 1, 90, "busSmall", "busmid")]
    public void TimedLevelTimeByLevel(float level, float bus, float seconds, string shownBus, string otherBus)
    {
        Level_Manager2.levelcheck = level;
        Level_Manager2.buscheck = bus;
        Load(2);
        Assert.True(Shown(shownBus) && Shown("sign" + level));
        Assert.False(Shown(otherBus));
        Wait(seconds + 0.5f);
        Assert.False(Shown("gameover_panel"));
        Wait(1);
        Assert.True(Shown("gameover_panel"));
        Assert.False(Shown(shownBus));
    }
}
