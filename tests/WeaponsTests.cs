/*
 * Tests the two weapon screens through the Play helper, calling their handlers directly and
 * reading the UI and the save. The flat WeaponSelection scene covers stats, buying with cash or
 * gold, the timed refusal panel, equipping and the scroll strip. The 3D scene covers gun buttons
 * with lock and equip states, dragging a model into the check box, the inspection camera and the
 * upgrade panel. Play.Wait is used where the code moves things over scaled game time, and
 * EngineHost.Run where a fixed number of frames is enough.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WeaponSelectionTests
{
    static WeaponSelection Screen() { return Play.Get<WeaponSelection>("WeaponSelection"); }

    [Fact]
    public void FirstGunShowsItsNameTierAndStats()
    {
        Play.Boot();
        Play.Open("WeaponSelection");

        Assert.Equal("XM-109", Play.Get<Text>("name").text);
        Assert.Equal("TIER 1", Play.Get<Text>("tier").text);
        // The fill amounts of the first gun's four stat bars, in the order damage, range,
        // stability and reload time.
        Assert.Equal(new[] { 0.3f, 0.4f, 0.35f, 0.6f }, new[] { Play.Get<Image>("damage").fillAmount, Play.Get<Image>("range").fillAmount, Play.Get<Image>("stability").fillAmount, Play.Get<Image>("reloadtime").fillAmount });
        Assert.True(Play.Shown("guns0"));
        Assert.False(Play.Shown("guns1"));
    }

    [Theory]
    [InlineData("cash", 1000, "UNLOCKABLE IN TONKA HEIGHTS!!!")]
    [InlineData("gold", 20, "NOT ENOUGH GOLD!!!")]
    public void BuyingChecksTheBalanceAndShowsWhyItCannot(string currency, int price, string refusal)
    {
        Play.Boot();
        // Starts one short of the price, so the first purchase is refused and the balance stays at
        // price minus one.
        PlayerPrefs.SetInt(currency, price - 1);
        Play.Open("WeaponSelection");
        Screen().BuyGunGenericButton();
        Assert.True(Play.Shown("buyPanel"));
        Assert.Equal("XM-109", Play.Get<Text>("buyGunName").text);

        if (currency == "cash") Screen().BuyMainFunctionCash();
        else Screen().BuyMainFunctionGold();
        Assert.True(Play.Shown("cantBuyPanel"));
        Assert.Equal(refusal, Play.Get<Text>("cantBuyText").text);
        Assert.Equal(price - 1, PlayerPrefs.GetInt(currency));
        // The refusal panel hides itself after about two seconds: it is still shown at 1.9 s and
        // gone by 2.1 s.
        Play.Wait(1.9f);
        Assert.True(Play.Shown("cantBuyPanel"));
        Play.Wait(0.2f);
        Assert.False(Play.Shown("cantBuyPanel"));

        // At exactly the price the purchase goes through. It spends the whole balance down to 0,
        // saves gun1 as owned and closes the buy panel.
        PlayerPrefs.SetInt(currency, price);
        if (currency == "cash") Screen().BuyMainFunctionCash();
        else Screen().BuyMainFunctionGold();
        Assert.Equal(1, PlayerPrefs.GetInt("gun1"));
        Assert.Equal(0, PlayerPrefs.GetInt(currency));
        Assert.False(Play.Shown("buyPanel"));
    }

    [Fact]
    public void EquipStripAndBack()
    {
        Play.Boot();
        PlayerPrefs.SetInt("gun1", 1);
        Play.Open("WeaponSelection");
        Assert.True(Play.Shown("unlockedImage"));
        Assert.True(Play.Shown("nextButton"));

        // Equipping saves the in-game sniper as 1 and swaps the start button for the equipped
        // image.
        Screen().NextButton();
        EngineHost.Run(1);
        Assert.Equal(1, PlayerPrefs.GetInt("ingamesniper"));
        Assert.True(Play.Shown("equippedImage"));
        Assert.False(Play.Shown("nextButton"));

        // Each gun step moves the strip by 0.11. The one-second wait lets the glide finish before
        // the value is read.
        Screen().NextGunFunction();
        Play.Wait(1);
        Assert.Equal(0.11f, Play.Get<Scrollbar>("gunScroll").value, 3);
        Assert.Equal("TAC-330", Play.Get<Text>("name").text);
        Assert.Equal("TIER 2", Play.Get<Text>("tier").text);
        Assert.True(Play.Shown("gunPreviousButton"));
        Screen().PreviousGunFunction();
        Play.Wait(1);
        Assert.Equal(0f, Play.Get<Scrollbar>("gunScroll").value, 3);
        Assert.Equal("XM-109", Play.Get<Text>("name").text);

        // Two steps reach the third gun, and the generic buy button opens the panel for that gun.
        Screen().NextGunFunction();
        Play.Wait(1);
        Screen().NextGunFunction();
        Play.Wait(1);
        Assert.Equal("XM-200", Play.Get<Text>("name").text);
        Screen().BuyGunGenericButton();
        Assert.True(Play.Shown("buyPanel"));
        Assert.Equal("XM-200", Play.Get<Text>("buyGunName").text);

        // Back shows the loading panel first and reaches MainMenu within five frames.
        Screen().BackButton();
        Assert.True(Play.Shown("loadingPanel"));
        EngineHost.Run(5);
        Assert.Equal("MainMenu", EngineHost.SceneName);
    }
}

public class Weapons3DTests
{
    static WeaponSelectionSceneNew Screen() { return Play.Get<WeaponSelectionSceneNew>("WeaponSelectionSceneNew"); }

    /// <summary>Which of a stat's five level images are shown.</summary>
    static bool[] Levels(string images) { return Array.ConvertAll(new[] { 0, 1, 2, 3, 4 }, i => Play.Shown(images + i)); }

    [Fact]
    public void GunButtonsShowLockOrEquipAndGlideTheStrip()
    {
        Play.Boot();
        Play.Open("Weapons3D");
        // On a fresh save, gun 2 shows its lock and buy button. Only its model is shown.
        Screen().Gun2Button();
        EngineHost.Run(1);
        Assert.True(Play.Shown("lock2") && Play.Shown("BuyButton"));
        Assert.False(Play.Shown("equipButton") || Play.Shown("upgradeButton"));
        Assert.True(Play.Shown("Gun2"));
        Assert.False(Play.Shown("Gun1"));

        // Saving gun2 as owned switches it to equip and upgrade without pressing again. After the
        // glide the strip sits at 0.675 and the pressed flag is cleared.
        PlayerPrefs.SetInt("gun2", 1);
        Play.Wait(1);
        Assert.False(Play.Shown("lock2") || Play.Shown("BuyButton"));
        Assert.True(Play.Shown("equipButton") && Play.Shown("upgradeButton"));
        Assert.Equal(0.675f, Play.Get<Scrollbar>("WeaponScroll").value);
        Assert.False(Screen().buttonPressed);

        Screen().Gun5Button();
        Screen().BuyButtonFunction();
        Assert.True(Play.Shown("BuyPanel"));
        Assert.Equal("DMR25", Play.Get<Text>("BuyTitleText").text);
        Assert.Equal("100", Play.Get<Text>("cashPrice").text);
    }

    [Fact]
    public void DraggingAGunIntoTheCheckBoxSelectsIt()
    {
        Play.Boot();
        Play.Open("Weapons3D");

        // Moving this model down to y = -10 counts as dropping it into the check box. Three frames
        // later gun 6 is selected, which the zero-based image index 5 shows.
        Play.Obj("Dsr50_Unselected").transform.position = new Vector3(0, -10, 0);
        EngineHost.Run(3);

        Assert.Equal(6, Screen().selectedGun);
        Assert.True(Play.Shown("selectedGunsImages5"));
        Assert.False(Play.Shown("selectedGunsImages0"));
        Assert.True(Play.Shown("Gun6"));
    }

    [Fact]
    public void PanelsSwapAndTheCameraMovesInToInspect()
    {
        Play.Boot();
        Play.Open("Weapons3D");
        Screen().UpgradesButton();
        Assert.True(Play.Shown("UpgradesPanel"));
        Assert.False(Play.Shown("WeaponsPanel"));
        Screen().BackFromUpgrade();
        Assert.False(Play.Shown("UpgradesPanel"));
        Assert.True(Play.Shown("WeaponsPanel"));

        Screen().AnimationButton();
        // A steady horizontal input for two seconds turns the rotate point to between 90 and 180
        // degrees. Meanwhile the camera has moved in from z -10 to -5.
        TouchControlsKit.InputManager.SetAxis("rot", "Horizontal", 1);
        Play.Wait(2);
        TouchControlsKit.InputManager.SetAxis("rot", "Horizontal", 0);
        Assert.False(Play.Shown("MainPanel"));
        Assert.True(Play.Shown("animationCloseButton"));
        Assert.Equal(-5f, Play.Obj("InitialCamera").transform.position.z, 3);
        Assert.InRange(Play.Obj("CameraRotatePoint").transform.localEulerAngles.y, 90f, 180f);

        // Closing the inspection restores the panel, camera z -10 and a zero rotation.
        Screen().AnimationCloseFunction();
        Play.Wait(2);
        Assert.True(Play.Shown("MainPanel"));
        Assert.Equal(-10f, Play.Obj("InitialCamera").transform.position.z, 3);
        Assert.Equal(0f, Play.Obj("CameraRotatePoint").transform.eulerAngles.y, 3);

        Screen().BackToMain();
        EngineHost.Run(1);
        Assert.Equal("MainMenu", EngineHost.SceneName);
    }

    [Fact]
    public void UpgradeBoxSlidesToTheChosenStatAndLevelImagesFollowTheSave()
    {
        Play.Boot();
        // Saved levels of 2 show as the first two of the five level images.
        PlayerPrefs.SetInt("gun1range", 2);
        PlayerPrefs.SetInt("gun1damage", 2);
        Play.Open("Weapons3D");
        Screen().UpgradesButton();
        EngineHost.Run(2);
        WeaponsUpgrasHandler upgrades = Play.Get<WeaponsUpgrasHandler>("WeaponsUpgrasHandler");
        Assert.True(Play.Shown("damageSelected"));

        upgrades.RangeButton();
        EngineHost.Run(1);
        // The box glides instead of jumping: after one frame damage is still marked. After half a
        // second it lies between y -3 and -2, with only range marked.
        Assert.True(Play.Shown("damageSelected"));
        Play.Wait(0.5f);
        Assert.InRange(Play.Obj("SelectionBox").transform.position.y, -3f, -2f);
        Assert.Equal(new[] { false, true, false, false }, new[] { Play.Shown("damageSelected"), Play.Shown("rangeSelected"), Play.Shown("stabilitySelected"), Play.Shown("zoomSelected") });
        Assert.Equal(new[] { false, true, false, false }, new[] { Play.Get<Text>("increasedDamage").enabled, Play.Get<Text>("increasedRange").enabled, Play.Get<Text>("increasedStability").enabled, Play.Get<Text>("increasedZoom").enabled });
        Assert.Equal(new[] { true, true, false, false, false }, Levels("rangeImages"));

        // Dropping the zoom option at y = -20 selects upgrade 4.
        Play.Obj("ZoomUpgradeUnselected").transform.position = new Vector3(0, -20, 0);
        EngineHost.Run(3);
        Assert.Equal(4, upgrades.selectedUpgrade);
        Assert.True(Play.Shown("zoomSelected"));
        Assert.False(Play.Shown("rangeSelected"));

        Assert.Equal(new[] { true, true, false, false, false }, Levels("damageImages"));
        // Space raises the saved damage level from 2 to 3, and a third damage image appears.
        EngineHost.PressKey(KeyCode.Space);
        EngineHost.Run(2);
        Assert.Equal(3, PlayerPrefs.GetInt("gun1damage"));
        Assert.Equal(new[] { true, true, true, false, false }, Levels("damageImages"));
    }
}
