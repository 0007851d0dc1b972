/*
 * Drives the game's scenes through the test host and checks what the player sees. Each test boots
 * the host, saves the mission or rifle settings in PlayerPrefs and opens a scene. It then feeds
 * touch axes, button calls or key presses, steps time with EngineHost.Run and Play.Wait, finds
 * objects by scene name through Play and reads their visibility with Play.Shown. Static game flags
 * such as General.complete and Player_Controller.chaosNow carry over between shots within a test,
 * so some tests clear them by hand before the next shot.
 */
using System;
using System.Linq;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests
{
    static Player_Controller Rifle() { return Play.Get<Player_Controller>("Player"); }
    static CharacterGenericHandler Target(int n) { return Play.Get<CharacterGenericHandler>("Target" + n); }

    /// <summary>
    /// Boot comes first, and the mission is saved before the scene opens, so the scene's scripts
    /// find it when they start. Mission 0 with the Chapter1 scene is how the chapter test opens.
    /// </summary>
    static void Open(int mission, string scene = "Gameplay")
    {
        Play.Boot();
        PlayerPrefs.SetInt("currentmission", mission);
        Play.Open(scene);
    }

    /// <summary>Turns the rifle with the touch axis to face the point x to the right, 50 ahead.</summary>
    static void Aim(float x)
    {
        // Yaw is brought into -180..180, so 350 becomes -10. The axis is then set for one step to
        // the gap between the wanted heading and that yaw; one step at axis value v turns the
        // rifle v degrees, as the first test shows with 2 per step giving 10 over 5 steps. Aiming
        // at x = 6 from yaw 0 sets atan2(6, 50) ≈ 6.84.
        float yaw = Play.Obj("Player").transform.localEulerAngles.y;
        if (yaw > 180) yaw -= 360;
        InputManager.SetAxis("cam", "Horizontal", MathF.Atan2(x, 50) * 180 / MathF.PI - yaw);
        EngineHost.Run(1);
        // Zeroing the axis keeps the following steps from adding more turn.
        InputManager.SetAxis("cam", "Horizontal", 0);
        EngineHost.Run(2);
    }

    [Fact]
    public void TouchTurnsTheRifleAndTheSliderScopesInAndOutWithTheFillerBands()
    {
        Open(1);
        InputManager.SetAxis("cam", "Horizontal", 2);
        // Vertical 1 held for the same 5 steps leaves pitch at 355, that is -5 degrees, one degree
        // per step.
        InputManager.SetAxis("cam", "Vertical", 1);
        EngineHost.Run(5);
        InputManager.SetAxis("cam", "Horizontal", 0);
        InputManager.SetAxis("cam", "Vertical", 0);
        Vector3 turn = Play.Obj("Player").transform.localEulerAngles;
        Assert.Equal(10f, turn.y, 3);
        Assert.Equal(355f, turn.x, 3);

        Camera scope = Play.Get<Camera>("GPCamera");
        Slider zoom = Play.Get<Slider>("ZoomSlider");
        Image filler = Play.Get<Image>("zoomFiller");
        // Sounds are cleared so the zoom-in sound checked below can only come from this zoom.
        EngineHost.Sounds.Clear();
        zoom.value = 20;
        // The view still reads 57 after 0.2 s and 20 after a further 0.15 s, so the scope comes on
        // between those times, with the scope panel replacing the no-scope panel.
        Play.Wait(0.2f);
        Assert.Equal(57f, scope.fieldOfView);
        Assert.False(Play.Shown("ScopePanel"));
        Play.Wait(0.15f);
        Assert.Equal(20f, scope.fieldOfView);
        Assert.True(Play.Shown("ScopePanel"));
        Assert.False(Play.Shown("NoScopePanel"));
        Assert.Contains("zoomSound: zoomIn", EngineHost.Sounds);
        Assert.Equal(0.4f, filler.fillAmount);

        // Each slider value is paired with the band's fill: lower values zoom deeper and fill
        // more, from 0.1 at 28 to 1 at 5, and the field of view follows the slider down to 5.
        foreach ((float value, float fill) in new[] { (28f, 0.1f), (25f, 0.2f), (23f, 0.3f), (18f, 0.5f), (15f, 0.6f), (12f, 0.7f), (10f, 0.8f), (6f, 0.9f), (5f, 1f) })
        {
            zoom.value = value;
            EngineHost.Run(1);
            Assert.Equal(fill, filler.fillAmount);
        }
        Assert.Equal(5f, scope.fieldOfView);

        // A slider value of 30 scopes out: the view returns to 57, the band empties and the
        // zoom-out sound plays.
        zoom.value = 30;
        EngineHost.Run(2);
        Assert.Equal(57f, scope.fieldOfView);
        Assert.Equal(0f, filler.fillAmount);
        Assert.True(Play.Shown("NoScopePanel"));
        Assert.Contains("zoomSound: zoomOut", EngineHost.Sounds);
    }

    [Fact]
    public void ShotFliesTheBulletInSlowMotionKillsTheTargetAndCompletesTheMission()
    {
        Open(1);
        Rifle().ShootButtonFunction();
        // Until waits for the bullet to appear, here within 1. While it flies, time runs slower
        // and only the bullet camera shows, with main camera, canvas and touch controls hidden,
        // and the target is still unhurt.
        Assert.True(Play.Until(() => Play.Shown("BulletBody"), 1));
        EngineHost.Run(1);
        Assert.Contains("Rifle: sniperShoot", EngineHost.Sounds);
        Assert.True(Time.timeScale < 1);
        Assert.True(Play.Shown("BulletCamera"));
        Assert.False(Play.Shown("MainCamera") || Play.Shown("Canvas") || Play.Shown("Touch"));
        Assert.Equal(100, Target(1).health);

        // The hit zeroes the target's health and brings up the impact and blood effects, the
        // effect camera and the touch controls.
        Assert.True(Play.Until(() => Target(1).dead));
        Assert.Equal(0, Target(1).health);
        Assert.True(Play.Shown("ImpactEffect") && Play.Shown("BloodEffect"));
        Assert.True(Play.Shown("EffectCamera") && Play.Shown("Touch"));
        Light flash = Play.Get<Light>("Flash");
        // Twelve single steps sample the flash light; seeing it both on and off shows that it
        // flickers rather than holding one state.
        bool[] flicker = Enumerable.Range(0, 12).Select(i => { EngineHost.Run(1); return flash.enabled; }).ToArray();
        Assert.Contains(true, flicker);
        Assert.Contains(false, flicker);

        // Once the bullet is gone, the normal view, normal time and no-scope panel return and the
        // blood effect is hidden. The count then requires exactly one ImpactEffect object.
        Assert.True(Play.Until(() => !Play.Shown("BulletBody"), 5));
        Assert.True(Play.Shown("MainCamera") && Play.Shown("Canvas") && Play.Shown("NoScopePanel"));
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Play.Shown("BloodEffect"));
        Assert.True(Play.Until(() => Play.Obj("ImpactEffect") == null || !Play.Shown("ImpactEffect"), 2));
        Assert.Equal(1, EngineHost.Objects.Count(o => o.name == "ImpactEffect"));
        // A second shot after the mission is complete still fires and leaves the complete and
        // damageOff flags set.
        EngineHost.Sounds.Clear();
        Rifle().ShootButtonFunction();
        Play.Wait(0.3f);
        Assert.Contains("Rifle: sniperShoot", EngineHost.Sounds);
        Assert.True(General.complete);
        Assert.True(General.damageOff);
    }

    [Fact]
    public void TutorialStepsDragZoomAimShootInOrder()
    {
        Open(1);
        TutorialScript tutorial = Play.Get<TutorialScript>("TutorialScript");
        Assert.True(Play.Shown("DraggingUi"));

        tutorial.ZoomingStop();
        Play.Wait(0.5f);
        Assert.True(Play.Shown("DraggingUi"));
        tutorial.DraggingStop();
        Assert.True(Play.Shown("ZoomUi"));
        Assert.False(Play.Shown("DraggingUi"));
        tutorial.ZoomingStop();
        Play.Wait(0.3f);
        Assert.True(Play.Shown("AimUi"));
        Assert.False(Play.Shown("ZoomUi"));
        Play.Wait(1.1f);
        Assert.True(Play.Shown("ShootUi"));
        Assert.False(Play.Shown("AimUi"));
        tutorial.ShootingStop();
        Assert.False(Play.Shown("Tutorial"));
    }

    [Fact]
    public void WithSeveralTargetsEachShotKillsTheAimedOneAndMissesStartChaos()
    {
        // Mission 3's targets are aimed at 0, 6 and 12 units to the right in turn, so target n
        // dies while target n + 1 lives. The chaos flag is checked only after the first shot, and
        // the 2.5 s wait lets each shot finish before the next.
        Open(3);
        for (int n = 1; n <= 3; n++)
        {
            Assert.False(General.complete);
            Aim(6 * (n - 1));
            Rifle().ShootButtonFunction();
            Play.Wait(0.3f);
            Assert.True(Target(n).dead);
            if (n < 3) Assert.False(Target(n + 1).dead);
            Assert.True(n > 1 || !Player_Controller.chaosNow);
            Play.Wait(2.5f);
        }
        // One more step after the third kill is needed before the mission reads complete.
        EngineHost.Run(1);
        Assert.True(General.complete);

        // chaosNow is static and may be left set by earlier shots, so it is cleared before each
        // extra shot. The shot 8 units to the left kills the pedestrian.
        Player_Controller.chaosNow = false;
        Aim(-8);
        Rifle().ShootButtonFunction();
        Play.Wait(0.3f);
        Assert.True(Play.Get<DoNotKillCafcs>("Pedestrian").dead);
        Play.Wait(2.5f);

        Player_Controller.chaosNow = false;
        // Aim(50) turns 45 degrees, far past the targets, and that miss sets chaosNow.
        Aim(50);
        Rifle().ShootButtonFunction();
        Play.Wait(0.6f);
        Assert.True(Player_Controller.chaosNow);
    }

    [Fact]
    public void ABulletStoppedShortOfTheTargetStillRestoresTimeCameraAndCanvas()
    {
        Open(1);
        Rifle().ShootButtonFunction();
        Assert.True(Play.Until(() => Play.Shown("BulletBody"), 1));
        // The pedestrian is moved onto the bullet's path 25 ahead while the bullet flies, so the
        // bullet stops short. The path must still end the slow motion and restore the view with no
        // exception and no harm to the target.
        Play.Obj("Pedestrian").transform.position = new Vector3(0, 0, 25);
        Assert.True(Play.Until(() => Play.Shown("EffectCamera"), 5));
        Assert.True(Play.Until(() => !Play.Shown("BulletBody"), 5));
        Assert.Empty(EngineHost.Exceptions);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Play.Shown("MainCamera") && Play.Shown("Canvas") && Play.Shown("NoScopePanel"));
        Assert.Equal(100, Target(1).health);
    }

    [Fact]
    public void MissionFourWaitsForTheExplosionFlag()
    {
        Open(4);
        // With the explode flag set, a dead target does not complete mission 4; clearing the flag
        // lets one step complete it. Setting health to 0 directly is enough for the target to be
        // marked dead.
        Mission4.explode = true;
        Target(1).health = 0;
        EngineHost.Run(3);
        Assert.True(Target(1).dead);
        Assert.False(General.complete);

        Mission4.explode = false;
        EngineHost.Run(1);
        Assert.True(General.complete);
    }

    [Fact]
    public void TheSavedRifleIsShownFromCityTwoAndARandomOneBefore()
    {
        // With city 2, the saved rifle 7 is the only one of Sniper0 to Sniper9 shown.
        Play.Boot();
        PlayerPrefs.SetInt("city", 2);
        PlayerPrefs.SetInt("ingamesniper", 7);
        Play.Open("Gameplay");
        Assert.Equal(new[] { "Sniper7" }, Enumerable.Range(0, 10).Select(i => "Sniper" + i).Where(Play.Shown));

        // With no city saved, each of eight seeds replaces the saved 7 with a rifle from 1 to 4,
        // saves it back and shows only that one. InitState makes each run repeatable.
        for (int seed = 0; seed < 8; seed++)
        {
            Play.Boot();
            PlayerPrefs.SetInt("ingamesniper", 7);
            UnityEngine.Random.InitState(seed);
            Play.Open("Gameplay");
            int rifle = PlayerPrefs.GetInt("ingamesniper");
            Assert.InRange(rifle, 1, 4);
            Assert.Equal(new[] { "Sniper" + rifle }, Enumerable.Range(0, 10).Select(i => "Sniper" + i).Where(Play.Shown));
        }
    }

    [Fact]
    public void ChapterOneCompletesWhenAnyOfItsSixTargetsDies()
    {
        // Target6 must exist for the scene to hold six targets. Aiming 6 to the right hits
        // Target2, and the chapter completes one step after that death while Targets 1 and 3 live.
        Open(0, "Chapter1");
        Assert.NotNull(Play.Obj("Target6"));
        Aim(6);
        Rifle().ShootButtonFunction();
        Assert.True(Play.Until(() => Target(2).dead));
        EngineHost.Run(1);
        Assert.True(General.complete);
        Assert.False(Target(1).dead || Target(3).dead);
    }

    [Fact]
    public void SceneEffectsRunTheirCourse()
    {
        Open(1);
        CameraSHake shake = Play.Get<CameraSHake>("CameraShake");
        // The shake runs from the start and stops once the boss target appears. The boss car first
        // drives to within 3 of its stop, the target appears between 1.9 and 2.1 s later, and the
        // shake camera stays still afterwards.
        Assert.True(shake.shake > 0);
        Assert.NotEqual(0f, Play.Obj("ShakeCamera").transform.localPosition.sqrMagnitude);
        Assert.False(Play.Shown("BossTarget"));
        Assert.True(Play.Until(() => Vector3.Distance(Play.Obj("BossCar").transform.position, Play.Obj("CarStop").transform.position) <= 3f, 10));
        Play.Wait(1.9f);
        Assert.False(Play.Shown("BossTarget"));
        Play.Wait(0.2f);
        Assert.True(Play.Shown("BossTarget"));
        Assert.Equal(0f, shake.shake);
        Vector3 still = Play.Obj("ShakeCamera").transform.localPosition;
        Play.Wait(0.5f);
        Assert.Equal(still, Play.Obj("ShakeCamera").transform.localPosition);

        // After a turn, the billboard's yaw matches the main camera's to three decimals.
        Aim(30);
        Assert.Equal(Play.Obj("MainCamera").transform.eulerAngles.y, Play.Obj("BillBoard").transform.eulerAngles.y, 3);

        // A child disabled on its own is shown again after its group is switched off and on.
        GameObject group = Play.Obj("ActiveGroup");
        Play.Obj("ActiveChild1").SetActive(false);
        group.SetActive(false);
        group.SetActive(true);
        Assert.True(Play.Shown("ActiveChild1"));

        // Space swaps the character for a ragdoll at (-20, 0, 30). Blood appears between 1.4 and
        // 1.6 s later, and the blood pool between 1.6 and 3.1 s, with no parent.
        EngineHost.PressKey(KeyCode.Space);
        EngineHost.Run(2);
        Assert.Null(Play.Obj("Character"));
        Assert.Equal(new Vector3(-20, 0, 30), Play.Obj("Ragdoll").transform.position);
        Play.Wait(1.4f);
        Assert.False(Play.Shown("RagdollBlood"));
        Play.Wait(0.2f);
        Assert.True(Play.Shown("RagdollBlood"));
        Assert.False(Play.Shown("BloodPool"));
        Play.Wait(1.5f);
        Assert.True(Play.Shown("BloodPool"));
        Assert.Null(Play.Obj("BloodPool").transform.parent);
    }
}
