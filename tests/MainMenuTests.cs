/*
 * Checks the main menu scripts against saved PlayerPrefs values. Each test boots the host, saves
 * the values it needs and opens MainMenu, then calls button handlers or steps time and reads
 * results back from texts, images, statics and the prefs. The host, PlayerPrefs and game statics
 * are shared, so the assembly-wide CollectionBehavior attribute turns off parallel runs for every
 * test class, the gameplay tests included. The wheel tests also depend on the device clock and the
 * current culture.
 */
using System;
using System.Globalization;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests
{
    /// <summary>
    /// Saved level 3 with 70 xp opens as Level 4 with 10 xp saved back and the bar at 0.125, that
    /// is 10 / 80. Gold and cash are shown as saved.
    /// </summary>
    [Fact]
    public void TopBarShowsLevelAndCarriesSurplusXpOnLevelUp()
    {
        Play.Boot();
        PlayerPrefs.SetInt("xplevel", 3);
        PlayerPrefs.SetInt("xp", 70);
        PlayerPrefs.SetInt("gold", 12);
        PlayerPrefs.SetInt("cash", 345);

        Play.Open("MainMenu");

        Assert.Equal("Level 4", Play.Get<Text>("experienceText").text);
        Assert.Equal(0.125f, Play.Get<Image>("xpBar").fillAmount);
        Assert.Equal(10, PlayerPrefs.GetInt("xp"));
        Assert.Equal("12", Play.Get<Text>("gold").text);
        Assert.Equal("345", Play.Get<Text>("cash").text);
    }

    [Fact]
    public void SettingsSetQualityAndStepSensitivityAndVolumeWithinTheirLimits()
    {
        Play.Boot();
        Play.Open("MainMenu");
        TopBar bar = Play.Get<TopBar>("TopBar");

        // The quality buttons set levels 1 to 3. Twelve steps each way pin sensitivity between 0.5
        // and 4 and volume between 0 and 1. Volume starts at 1 and moves in steps of 0.1, compared
        // to four decimals because repeated tenths don't add exactly in float.
        bar.LowQuality();
        Assert.Equal(1, MainMenu.qualityLevel);
        bar.MediumQuality();
        Assert.Equal(2, MainMenu.qualityLevel);
        bar.HighQuality();
        Assert.Equal(3, MainMenu.qualityLevel);

        for (int i = 0; i < 12; i++) bar.SensitivityUp();
        Assert.Equal(4f, MainMenu.sensitivity);
        for (int i = 0; i < 12; i++) bar.SensitivityDown();
        Assert.Equal(0.5f, MainMenu.sensitivity);

        bar.IncreaseVolume();
        Assert.Equal(1f, AudioListener.volume);
        bar.DecreaseVolume();
        Assert.Equal(0.9f, AudioListener.volume, 4);
        for (int i = 0; i < 12; i++) bar.DecreaseVolume();
        Assert.Equal(0f, AudioListener.volume, 4);
        for (int i = 0; i < 12; i++) bar.IncreaseVolume();
        Assert.Equal(1f, AudioListener.volume, 4);
    }

    [Fact]
    public void NameEntrySavesTheName()
    {
        Play.Boot();
        Play.Open("MainMenu");

        Play.Get<TopBar>("TopBar").GetInput("Sam");

        Assert.Equal("Sam", PlayerPrefs.GetString("name"));
    }

    /// <summary>
    /// Each row gives the prefs before and after one purchase. 1500 cash or 200 gold buys 2 energy,
    /// but only with at least that much money and energy of 8 or less. So 1600 cash with 3 energy
    /// leaves 100 and 5, and a row with 9 energy or too little money changes nothing.
    /// </summary>
    [Theory]
    [InlineData("cash", 1600, 3, 100, 5)]
    [InlineData("cash", 1600, 9, 1600, 9)]
    [InlineData("cash", 1499, 3, 1499, 3)]
    [InlineData("gold", 200, 8, 0, 10)]
    [InlineData("gold", 200, 9, 200, 9)]
    [InlineData("gold", 199, 3, 199, 3)]
    public void EnergyIsBoughtOnlyWithEnoughMoneyAndAtMostEightEnergy(string currency, int money, int energy, int moneyAfter, int energyAfter)
    {
        Play.Boot();
        PlayerPrefs.SetInt(currency, money);
        PlayerPrefs.SetInt("energy", energy);
        Play.Open("MainMenu");
        TopBar bar = Play.Get<TopBar>("TopBar");

        if (currency == "cash") bar.EnergyOnCash();
        else bar.EnergyOnGold();

        Assert.Equal(moneyAfter, PlayerPrefs.GetInt(currency));
        Assert.Equal(energyAfter, PlayerPrefs.GetInt("energy"));
    }

    [Fact]
    public void QuitAsksTheApplicationToQuit()
    {
        Play.Boot();
        Play.Open("MainMenu");

        Play.Get<TopBar>("TopBar").QuitYesbutton();

        Assert.True(EngineHost.QuitRequested);
    }

    [Fact]
    public void VersionPanelShowsUntilContinuedAndUpdateOpensTheStore()
    {
        Play.Boot();
        Play.Open("MainMenu");
        // The version panel shows on the first open. Update opens one store link; after Continue
        // and two steps the panel is hidden, and a later open in the same boot no longer shows it.
        Assert.True(Play.Shown("versionPanel"));

        Play.Get<VersionCheck>("VersionCheck").UpdateButton();
        Play.Get<VersionCheck>("VersionCheck").ContimueButton();
        EngineHost.Run(2);
        Assert.False(Play.Shown("versionPanel"));
        Assert.StartsWith("https://play.google.com/store/apps/details?id=com.talmetro.sniper", Assert.Single(EngineHost.OpenedUrls));

        Scenes.Open("MainMenu");
        EngineHost.Run(2);
        Assert.False(Play.Shown("versionPanel"));
    }

    [Fact]
    public void ShopTabsShowTheirOfferAndSelectedImage()
    {
        Play.Boot();
        Play.Open("MainMenu");
        Inapphandler shop = Play.Get<Inapphandler>("Inapphandler");
        string[] names = { "cashSelectedImg", "cashUnselectedImg", "goldSelectedImg", "goldUnselectedImg", "cashRect", "goldRect" };

        // Each tab shows its own selected image and offer rect and the other tab's unselected
        // image. The six flags follow the order of names.
        shop.BuyGoldButton();
        Assert.Equal(new[] { false, true, true, false, false, true }, Array.ConvertAll(names, Play.Shown));
        shop.BuyCashButton();
        Assert.Equal(new[] { true, false, false, true, true, false }, Array.ConvertAll(names, Play.Shown));
    }

    [Fact]
    public void WheelTimerCountsDownFromTheSavedSpinAndTheDailyRewardFollowsThePlayDate()
    {
        Play.Boot();
        Play.Open("MainMenu");
        // A fresh save shows the spin as ready and stores the play date and both wheel times.
        Assert.Equal("SPIN NOW !!!", Play.Get<Text>("hrstime").text);
        Assert.Equal("SPIN NOW !!!", Play.Get<Text>("inPanelTime").text);
        Assert.NotEqual("", PlayerPrefs.GetString("PlayDate"));
        Assert.NotEqual("", PlayerPrefs.GetString("time"));
        Assert.NotEqual("", PlayerPrefs.GetString("timeHr"));

        Play.Boot();
        while (DateTime.Now.Millisecond > 500) Thread.Sleep(20);
        PlayerPrefs.SetInt("first", 1);
        PlayerPrefs.SetString("time", Saved(DateTime.Now));
        PlayerPrefs.SetString("timeHr", Saved(DateTime.Now - new TimeSpan(3, 20, 10)));
        PlayerPrefs.SetString("PlayDate", Saved(DateTime.Now.AddHours(-25)));
        PlayerPrefs.SetInt("d", 4);
        Play.Open("MainMenu", 3);
        Assert.Equal("7 : 39 : 49", Play.Get<Text>("hrstime").text);
        Assert.Equal("7 : 39 : 49", Play.Get<Text>("inPanelTime").text);

        WheelOfFortune wheel = Play.Get<WheelOfFortune>("WheelOfFortune");
        // A play date 25 hours back counts as a new day without changing d, and a call straight
        // after gives false. A date two days back gives false and resets d to 0.
        wheel.dayCheck();
        Assert.True(wheel.dayPast);
        Assert.Equal(4, PlayerPrefs.GetInt("d"));
        wheel.dayCheck();
        Assert.False(wheel.dayPast);

        PlayerPrefs.SetString("PlayDate", Saved(DateTime.Now.AddDays(-2)));
        wheel.dayCheck();
        Assert.False(wheel.dayPast);
        Assert.Equal(0, PlayerPrefs.GetInt("d"));

        // Moving the spin time 25 hours back ends the countdown within two steps.
        PlayerPrefs.SetString("timeHr", Saved(DateTime.Now.AddHours(-25)));
        EngineHost.Run(2);
        Assert.Equal("SPIN NOW !!!", Play.Get<Text>("hrstime").text);
    }

    static string Saved(DateTime time) { return time.ToString(CultureInfo.InvariantCulture); }

    [Fact]
    public void WheelTimesSavedUnderOneLocaleAreReadUnderAnother()
    {
        // The first open saves the wheel times under ar-SA, whose default calendar is not
        // Gregorian. Reading them under en-US must raise no exception and give a countdown of
        // about 11 hours. The device culture is put back in finally so later tests run under it.
        CultureInfo device = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("ar-SA");
            Play.Boot();
            Play.Open("MainMenu");
            PlayerPrefs.SetInt("first", 1);
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            Play.Open("MainMenu", 3);
            Assert.Empty(EngineHost.Exceptions);
            Assert.StartsWith("10 : 59 : ", Play.Get<Text>("hrstime").text);
        }
        finally { CultureInfo.CurrentCulture = device; }
    }

    /// <summary>
    /// Banner object names, counted by BannersShown.
    /// </summary>
    static readonly string[] Banners = { "carParking", "carWash", "kiteFlight" };

    static int BannersShown() { return Array.FindAll(Banners, Play.Shown).Length; }

    [Fact]
    public void CrossPromotionShowsOneBannerWhenOnlineAndNeverAnInstalledApps()
    {
        // After a plain boot, no banner appears even after 9 s. With a local network reachable,
        // one app installed and seed 3, exactly one banner shows after 5 s. Over ten more 4 s
        // waits, the installed app's banner, carParking, never shows.
        Play.Boot();
        Play.Open("MainMenu");
        Play.Wait(9);
        Assert.Equal(0, BannersShown());

        Play.Boot();
        EngineHost.Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        EngineHost.InstalledApps.Add("com.cargostudio.Cargo.Trailer.Transporter.free.apps");
        UnityEngine.Random.InitState(3);
        Play.Open("MainMenu");
        Play.Wait(5);
        Assert.Equal(1, BannersShown());
        for (int i = 0; i < 10; i++)
        {
            Play.Wait(4);
            Assert.False(Play.Shown("carParking"));
            Assert.Equal(1, BannersShown());
        }

        // Each button opens its app's store page, in the order called.
        VideoBannerHandler promo = Play.Get<VideoBannerHandler>("VideoBannerHandler");
        promo.CarParking();
        promo.CarWash();
        promo.KiteFlight();
        Assert.Collection(EngineHost.OpenedUrls,
            url => Assert.Contains("id=com.cargostudio.Cargo.Trailer.Transporter.free.apps", url),
            url => Assert.Contains("id=com.talmetro.car.design.mechanic.shop.apps", url),
            url => Assert.Contains("id=com.syrorel.kite.flight.apps", url));
    }
}
