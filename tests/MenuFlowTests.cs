/*
 * Drives the menu scenes end to end through the Play helper. Each test starts from Play.Boot, then
 * sets any PlayerPrefs that a scene reads on start and opens the scene. It then calls the screen
 * components' button handlers directly, advances frames with EngineHost.Run and checks UI text,
 * interactable flags, visibility, saved values and the current scene name. The three classes cover
 * the mission picker, the per-region station browser and the loading screen with its promotions
 * and banner.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RegionSelectionTests
{
    /// <summary>
    /// Looks the component up again on each call, so it always returns the instance in the scene
    /// that is loaded now.
    /// </summary>
    static RegionSelection Regions() { return Play.Get<RegionSelection>("RegionSelection"); }

    [Fact]
    public void MissionButtonsFillThePanelAndFollowTheLocks()
    {
        Play.Boot();
        Play.Open("RegionSelection");

        Regions().Mission01();
        // One frame lets the screen's per-frame update copy the selected mission into the name,
        // the start button and the mission images.
        EngineHost.Run(1);
        Assert.Equal("LAST CALL", Play.Get<Text>("missionName").text);
        Assert.True(Play.Get<Button>("startMissionButton").interactable);
        // The selected mission's image is full white; once another mission is picked it drops to
        // grey 150, as checked below.
        Assert.Equal(new Color32(255, 255, 255, 255), (Color)Play.Get<Image>("mission1").color);

        Regions().Mission05();
        EngineHost.Run(1);
        Assert.True(Play.Shown("lock5"));
        Assert.False(Play.Get<Button>("startMissionButton").interactable);
        Assert.Equal((Color)new Color32(150, 150, 150, 255), Play.Get<Image>("mission1").color);

        // The locks follow the save without reopening the scene or pressing again. Unlocking
        // missions 5 and 30 hides only those two locks after one frame, and locks 2 to 30 stay
        // shown otherwise.
        PlayerPrefs.SetInt("mission5", 1);
        PlayerPrefs.SetInt("mission30", 1);
        EngineHost.Run(1);
        Assert.False(Play.Shown("lock5"));
        Assert.True(Play.Get<Button>("startMissionButton").interactable);
        for (int n = 2; n <= 30; n++) Assert.Equal(n != 5 && n != 30, Play.Shown("lock" + n));

        // The back button swaps the panels at once, so no frame is run before checking.
        Regions().Backbutton();
        Assert.True(Play.Shown("mainObject"));
        Assert.False(Play.Shown("levelsObject"));
    }

    [Fact]
    public void NextMissionOnePreselectsTheFirstMission()
    {
        Play.Boot();
        // This must be saved before Open, because the preselection happens when the scene starts.
        PlayerPrefs.SetInt("nextmission", 1);
        Play.Open("RegionSelection");

        Assert.Equal(1, RegionSelection.selectedMission);
        Assert.Equal("LAST CALL", Play.Get<Text>("missionName").text);
    }

    [Fact]
    public void StartMissionSpendsEnergyAndGoesThroughLoadingToTheMission()
    {
        Play.Boot();
        Play.Open("RegionSelection");
        // A booted save has 0 energy, so the first start only shows the no-energy panel and the
        // scene stays RegionSelection.
        Regions().Mission03();
        Regions().StartMission();
        EngineHost.Run(10);
        Assert.True(Play.Shown("noEnergyPanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("energy"));
        Assert.Equal("RegionSelection", EngineHost.SceneName);

        // With 3 energy, the start costs one (3 to 2), saves mission 3 as current and shows the
        // loading panel before any scene change.
        PlayerPrefs.SetInt("energy", 3);
        Regions().StartMission();
        Assert.Equal(2, PlayerPrefs.GetInt("energy"));
        Assert.Equal(3, PlayerPrefs.GetInt("currentmission"));
        Assert.True(Play.Shown("loadingPanel"));
        EngineHost.Run(5);
        Assert.Equal("Loading", EngineHost.SceneName);
        EngineHost.Run(10);
        Assert.Equal("Gameplay", EngineHost.SceneName);
        // The Target3 object shows that the gameplay scene built the chosen mission's content.
        Assert.NotNull(Play.Obj("Target3"));
    }
}

public class StationTests
{
    static LevelsHandler Levels() { return Play.Get<LevelsHandler>("LevelsHandler"); }
    static string Text(string name) { return Play.Get<Text>(name).text; }

    /// <summary>
    /// levelNumber is static and so outlives a single test. Resetting it to 1 and saving the region
    /// before Open makes every browser start on level 1 of that region.
    /// </summary>
    static void Open(int region)
    {
        Play.Boot();
        PlayerPrefs.SetInt("selectedregion", region);
        LevelsHandler.levelNumber = 1;
        Play.Open("Station");
    }

    [Theory]
    [InlineData(1, "TRAIN YARD", "1 / 15", "15 / 15", "THE <color=orange>SNIPER</color>")]
    [InlineData(2, "TONKA HEIGHTS", "1 / 10", "10 / 10", "<color=orange>SHIP</color> SECURITY")]
    [InlineData(3, "PATGONIAN CAMP", "1 / 9", "9 / 9", "THE <color=orange>UNDEAD</color>")]
    public void RegionBrowserFillsMissionsAndCapsNextAndPrevious(int region, string title, string first, string last, string firstMission)
    {
        Open(region);
        Assert.Equal(title, Text("regionTitleText"));
        Assert.Equal(first, Text("numberOfLevels"));
        Assert.Equal(firstMission, Text("missionText"));

        // Twenty presses exceed every region's count (15, 10 and 9), so the counter must stop at
        // the last level and then at the first.
        for (int i = 0; i < 20; i++) Levels().LevelNextButton();
        Assert.Equal(last, Text("numberOfLevels"));
        for (int i = 0; i < 20; i++) Levels().LevelPreviousButton();
        Assert.Equal(first, Text("numberOfLevels"));
        Assert.Equal(firstMission, Text("missionText"));

        // On a fresh save, level 2 is locked: its start button is disabled and the lock image
        // shows. Going back to level 1 clears both.
        Levels().Level2Func();
        EngineHost.Run(1);
        Assert.StartsWith("2 / ", Text("numberOfLevels"));
        Assert.False(Play.Get<Button>("nextButton").interactable);
        Assert.True(Play.Shown("lockedImage"));
        Levels().Level1Func();
        EngineHost.Run(1);
        Assert.True(Play.Get<Button>("nextButton").interactable);
        Assert.False(Play.Shown("lockedImage"));
    }

    [Fact]
    public void MissionPanelShowsRewardsAndRequirements()
    {
        Open(2);
        Levels().Level3Func();

        Assert.Equal("<color=orange>EXPLODING</color> BARRELS", Text("missionText"));
        Assert.Equal("1550", Text("cashReward"));
        Assert.Equal("4", Text("goldReward"));
        Assert.Equal("1", Text("energyRequired"));
        Assert.Equal("4", Text("xpRequired"));
        Assert.Equal("TIER <color=orange>2</color> WEAPON", Text("weaponRequired"));
    }

    /// <summary>
    /// Case one has 3 XP against the 4 that region 2 level 3 needs. Case two fails on experience
    /// even with 0 energy. Case three has enough XP and energy but not the tier needed.
    /// </summary>
    [Theory]
    [InlineData(2, 3, 3, 5, "YOUR <color=orange>EXPERIENCE LEVEL</color> IS NOT HIGH ENOUGH")]
    [InlineData(3, 1, 6, 0, "YOUR <color=orange>EXPERIENCE LEVEL</color> IS NOT HIGH ENOUGH")]
    [InlineData(1, 6, 9, 5, "YOU MUST SELECT <color=orange>TIER 2 WEAPON</color>")]
    public void StartIsRefusedWithTooLittleXpOrEnergyOrTheWrongTier(int region, int level, int xp, int energy, string error)
    {
        Open(region);
        PlayerPrefs.SetInt("xplevel", xp);
        PlayerPrefs.SetInt("energy", energy);
        // These flags unlock the levels under test, so the refusal must come from the requirement
        // checks and not from a lock.
        PlayerPrefs.SetInt("trainyard6", 1);
        PlayerPrefs.SetInt("ship3", 1);
        // Reflection picks the LevelNFunc handler from the level number in each case.
        typeof(LevelsHandler).GetMethod("Level" + level + "Func").Invoke(Levels(), null);
        EngineHost.Run(1);

        Levels().NextButton();
        EngineHost.Run(3);

        Assert.True(Play.Shown("errorPanel"));
        Assert.StartsWith(error, Text("errorText"));
        // A refused start leaves the energy unchanged.
        Assert.Equal(energy, PlayerPrefs.GetInt("energy"));
        Levels().CloseError();
        Assert.False(Play.Shown("errorPanel"));
    }

    [Theory]
    [InlineData(1, 4, 2, 3)]
    [InlineData(2, 1, 4, 4)]
    public void StartSpendsEnergyAndGoesThroughLoadingToGameplay(int region, int level, int xp, int energyLeft)
    {
        Open(region);
        PlayerPrefs.SetInt("xplevel", xp);
        PlayerPrefs.SetInt("energy", 5);
        PlayerPrefs.SetInt("trainyard4", 1);
        typeof(LevelsHandler).GetMethod("Level" + level + "Func").Invoke(Levels(), null);
        EngineHost.Run(1);

        Levels().NextButton();
        Assert.Equal(energyLeft, PlayerPrefs.GetInt("energy"));
        Assert.Equal(level, PlayerPrefs.GetInt("levelnumber"));
        EngineHost.Run(1);
        Assert.Equal("Loading", EngineHost.SceneName);
        EngineHost.Run(10);
        Assert.Equal("Gameplay", EngineHost.SceneName);
    }

    [Fact]
    public void PanelsOpenAndCloseAndBackReturnsToTheChapterList()
    {
        Open(1);
        Levels().InAppButton();
        Levels().GetEnergyButton();
        Assert.True(Play.Shown("inAppPanel") && Play.Shown("getEnergyPanel"));
        Levels().CloseInappButton();
        Levels().CloseGetEnergyButton();
        Assert.False(Play.Shown("inAppPanel") || Play.Shown("getEnergyPanel"));

        Levels().Level5Func();
        // Back resets the static level number to 1 even after level 5 was picked, and
        // RegionSelection loads within five frames.
        Levels().backbutton();
        Assert.Equal(1, LevelsHandler.levelNumber);
        EngineHost.Run(5);
        Assert.Equal("RegionSelection", EngineHost.SceneName);
    }
}

public class LoadingTests
{
    /// <summary>
    /// Package identifiers, kept index-aligned with Panels and with the order of the three
    /// promotion handlers in the second test.
    /// </summary>
    static readonly string[] Apps = { "com.talmetro.racing.ferocity.apps", "com.lf.mountain.truck.driving.simulation.games.free", "com.lf.frontline.elite.war.free.apps" };
    static readonly string[] Panels = { "racingFerocity", "carParking", "fpsShooting" };

    [Fact]
    public void LoadingShowsOnePromotionThenTheBannerAndReachesTheNextScene()
    {
        Play.Boot();
        // leveltoload 2 makes the loading scene continue to RegionSelection.
        MainMenu.leveltoload = 2;
        // Only one frame is run, so the promotion is still up and the banner has not been
        // requested yet.
        Play.Open("Loading", 1);
        Assert.Single(Array.FindAll(Panels, Play.Shown));
        Assert.Empty(admob.Admob.Instance().Banners);

        // Closing the promotion brings up the default banner within two frames, with the bar at
        // 0.3. Two frames later the next scene is loaded and the banner is gone.
        Play.Get<Loading>("Loading").CloseAd();
        EngineHost.Run(2);
        Assert.True(admob.Admob.Instance().Banners.ContainsKey("defaultBanner"));
        Assert.Equal(0.3f, Play.Get<Image>("loadingBar").fillAmount, 3);
        EngineHost.Run(2);
        Assert.Equal("RegionSelection", EngineHost.SceneName);
        Assert.Empty(admob.Admob.Instance().Banners);
    }

    [Fact]
    public void WithEveryPromotedAppInstalledOnlyTheBannerShows()
    {
        Play.Boot();
        // With all three apps installed, no promotion panel is shown and the banner appears
        // straight away.
        EngineHost.InstalledApps.UnionWith(Apps);
        MainMenu.leveltoload = 2;
        Play.Open("Loading");

        Assert.Empty(Array.FindAll(Panels, Play.Shown));
        Assert.True(admob.Admob.Instance().Banners.ContainsKey("defaultBanner"));

        Loading loading = Play.Get<Loading>("Loading");
        loading.RacingFerocityAd();
        loading.CarParkingAd();
        loading.FpsShooterAd();
        // Each handler opens a link that carries its app's id, in the same order as Apps.
        for (int i = 0; i < 3; i++) Assert.Contains("id=" + Apps[i], EngineHost.OpenedUrls[i]);
    }
}
