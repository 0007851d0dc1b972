// The build list: each scene creates the game's components and wires their fields as the editor's
// scene would. A field that only needs some object gets a blank one under its component.
using System;
using System.Linq;
using System.Reflection;
using TouchControlsKit;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The position in this array is the build index, and Boot pairs it with the builder at the
    /// same position. Loading is 5 and Gameplay is 6, the indices that RegionSelection.StartMission
    /// uses.
    /// </summary>
    public static readonly string[] Names = { "MainMenu", "WeaponSelection", "RegionSelection", "Station", "Weapons3D", "Loading", "Gameplay", "Chapter1" };

    /// <summary>A fresh engine with the build list registered, the save at prefsPath (none: in memory), fresh statics.</summary>
    public static void Boot(string prefsPath)
    {
        // Every static field of the game's assembly that is neither const nor readonly goes back
        // to its default (0, false or null) before each run. This covers flags such as
        // General.complete and MainMenu.leveltoload. The input axes are cleared through their own
        // Reset.
        EngineHost.Reset(prefsPath);
        InputManager.Reset();
        foreach (Type type in typeof(TopBar).Assembly.GetTypes())
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
        // Must hold as many entries as Names, in the same order; both have eight.
        Action[] builders = { MainMenu, WeaponSelection, RegionSelection, Station, Weapons3D, Loading, Gameplay, Chapter1 };
        for (int i = 0; i < Names.Length; i++) EngineHost.RegisterScene(i, Names[i], builders[i]);
    }

    /// <summary>Loads a scene by name or build index.</summary>
    public static void Open(string scene)
    {
        // A numeric text is a build index, any other text a scene name, so "6" and "Gameplay" open
        // the same scene.
        int index = int.TryParse(scene, out int n) ? n : EngineHost.SceneIndexOf(scene);
        EngineHost.LoadScene(index);
    }

    /// <summary>
    /// The parent is set before localPosition, so x, y and z are relative to the parent. An object
    /// made inactive still takes components afterwards.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, bool active = true, float x = 0, float y = 0, float z = 0)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, z);
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    /// <summary>
    /// A cube collider with every edge equal to size; the tag is set only when one is given.
    /// </summary>
    static BoxCollider Box(GameObject go, float size, string tag = null)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(size, size, size);
        if (tag != null) go.tag = tag;
        return box;
    }

    /// <summary>
    /// Gives every unset public object field of b a blank object (hidden when named, left unset when
    /// named with a leading '-', for fields the script finds itself), arrays `entries` blanks.
    /// </summary>
    static void Wire(MonoBehaviour b, int entries, params string[] hidden)
    {
        foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object current = f.GetValue(b);
            // The && binds tighter than ||, so a field is skipped when it already holds a live
            // value or when its name is listed with a leading '-'. A UnityEngine.Object that
            // compares equal to null counts as unset and gets a blank.
            if (current != null && !(current is UnityEngine.Object o && o == null) || hidden.Contains("-" + f.Name)) continue;
            object value;
            // An array field gets entries blanks named after the field plus an index; for a field
            // guns with 3 entries, that gives guns0, guns1 and guns2. The array is kept only when
            // its first element got a blank, so arrays of numbers or of script types stay unset.
            if (f.FieldType.IsArray)
            {
                Type element = f.FieldType.GetElementType();
                Array array = Array.CreateInstance(element, entries);
                for (int i = 0; i < entries; i++) array.SetValue(Blank(element, f.Name + i, b.transform, hidden.Contains(f.Name)), i);
                value = array.GetValue(0) == null ? null : array;
            }
            else value = Blank(f.FieldType, f.Name, b.transform, hidden.Contains(f.Name));
            // Fields for which Blank has nothing, such as strings or script references, keep their
            // value.
            if (value != null) f.SetValue(b, value);
        }
    }

    /// <summary>
    /// Assets are made with Activator and only named, with no object or parent. GameObject and
    /// Transform fields get a new child object, made inactive when hide is set. Built-in components
    /// get a new child carrying that component. Among script types only UIController is created;
    /// any other script type gives null.
    /// </summary>
    static object Blank(Type type, string name, Transform parent, bool hide)
    {
        if (type == typeof(Sprite) || type == typeof(AudioClip) || type == typeof(Material))
        {
            UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        if (type == typeof(GameObject)) return Obj(name, parent, !hide);
        if (type == typeof(Transform)) return Obj(name, parent, !hide).transform;
        if (typeof(Component).IsAssignableFrom(type) && (!typeof(MonoBehaviour).IsAssignableFrom(type) || type == typeof(UIController)))
            return Obj(name, parent, !hide).AddComponent(type);
        return null;
    }

    static void MainMenu()
    {
        Transform canvas = Obj("Canvas").transform;
        // With 0 entries, only single fields are filled and arrays get no elements.
        Wire(Add<TopBar>("TopBar", canvas), 0);
        VersionCheck version = Add<VersionCheck>("VersionCheck", canvas);
        version.currentVersion = 1;
        version.newVersion = 2;
        Wire(version, 0, "versionPanel");
        Wire(Add<WheelOfFortune>("WheelOfFortune", canvas), 0);
        // The listed fields still get blanks, but those blanks start inactive.
        Wire(Add<Inapphandler>("Inapphandler", canvas), 0, "cashUnselectedImg", "goldSelectedImg", "goldRect");
        Wire(Add<VideoBannerHandler>("VideoBannerHandler", canvas), 0, "carParking", "carWash", "kiteFlight");
        // MainMenu's shown fields are all static, so Wire would have nothing to fill.
        Add<MainMenu>("MainMenu");
    }

    static void WeaponSelection()
    {
        WeaponSelection w = Add<WeaponSelection>("WeaponSelection", Obj("Canvas").transform);
        // Every array field of WeaponSelection gets nine blank entries.
        Wire(w, 9, "buyPanel", "cantBuyPanel", "loadingPanel", "loadingImage", "comingSoonImage");
    }

    static void RegionSelection()
    {
        RegionSelection r = Add<RegionSelection>("RegionSelection", Obj("Canvas").transform);
        Wire(r, 0, "loadingPanel", "loadingImge", "noEnergyPanel", "mainObject");
    }

    static void Station()
    {
        LevelsHandler l = Add<LevelsHandler>("LevelsHandler", Obj("Canvas").transform);
        // Fifteen entries per array field; the region panels listed start hidden.
        Wire(l, 15, "errorPanel", "loadingPanel", "loadingImage", "inAppPanel", "getEnergyPanel", "region1Selected", "region1Unlocked", "region1Locked");
    }

    /// <summary>
    /// Weapons3D lays these out in order at x = 2, 4, … 14, so Dummy sits at x = 14. The upgrade
    /// names go at x = 2 to 8 on their own row.
    /// </summary>
    static readonly string[] GunNames = { "Xm109_Unselected", "Tac330_Unselected", "Xm500_Unselected", "Cheyatam200_Unselected", "Dmr25_Unselected", "Dsr50_Unselected", "Dummy" };
    static readonly string[] UpgradeNames = { "DamageUpgradeUnselected", "rangeUpgradeUnselected", "StabilityUpgradeUnselected", "ZoomUpgradeUnselected" };

    static void Weapons3D()
    {
        Transform canvas = Obj("Canvas").transform;
        GameObject gunsAndAmbiance = Obj("GunsAndAmbiance");
        GameObject rotatePoint = Obj("CameraRotatePoint", gunsAndAmbiance.transform);
        WeaponSelectionCameraRotate rotate = rotatePoint.AddComponent<WeaponSelectionCameraRotate>();
        rotate.orbitSpeed = 1;
        Wire(rotate, 0);
        // The initial camera is active at (0, 1, -10) and the focused one inactive at (0, 1, -5).
        // InitCameraPoint below repeats the initial camera's position.
        GameObject initialCamera = Obj("InitialCamera", null, true, 0, 1, -10);
        initialCamera.AddComponent<Camera>();
        GameObject focusedCamera = Obj("FocusedCamera", null, false, 0, 1, -5);
        focusedCamera.AddComponent<Camera>();

        GameObject mainPanel = Obj("MainPanel", canvas);
        GameObject weaponsPanel = Obj("WeaponsPanel", mainPanel.transform);
        GameObject upgradesPanel = Obj("UpgradesPanel", canvas, false);

        WeaponSelectionSceneNew s = Add<WeaponSelectionSceneNew>("WeaponSelectionSceneNew", canvas);
        s.weaponsPanel = weaponsPanel;
        s.upgradesPanel = upgradesPanel;
        s.mainPanel = mainPanel.AddComponent<UIController>();
        s.upgradePanel = upgradesPanel.AddComponent<UIController>();
        s.buyPanel = Add<UIController>("BuyPanel", canvas, false);
        s.initialCamera = initialCamera;
        s.focusedCamera = focusedCamera;
        s.cameraRotatePoint = rotatePoint;
        s.initcameraPoint = Obj("InitCameraPoint", null, true, 0, 1, -10);
        s.gunsAndAmbiance = gunsAndAmbiance;
        s.cameraInitailPoint = Obj("CameraInitialPoint").transform;
        s.cameraFocusedPoint = Obj("CameraFocusedPoint", null, true, 0, 0, -4).transform;
        s.weaponScroll = Add<Scrollbar>("WeaponScroll", weaponsPanel.transform);
        s.weaponScroll.value = 0.85f;
        s.guns = new GameObject[6];
        // Six guns under the rotate point, with only Gun1 active.
        for (int i = 0; i < 6; i++) s.guns[i] = Obj("Gun" + (i + 1), rotatePoint.transform, i == 0);
        // Runs after the explicit assignments, so only the remaining unset fields get blanks, six
        // per array. The listed locks and selected-gun images are made hidden.
        Wire(s, 6, "animationCloseButton", "lock2", "lock3", "lock4", "lock5", "lock6", "selectedGunsImages");
        // All selected-gun images were made hidden above; showing the first one matches Gun1 being
        // the active gun.
        s.selectedGunsImages[0].SetActive(true);

        // The strip of weapon thumbnails and the check box they are dragged into.
        GameObject weaponCheck = Obj("WeaponCheck", null, true, 0, -10, 0);
        // The check box is a trigger at (0, -10, 0), on the same row as the thumbnail boxes, which
        // start at x = 2.
        WeaponColliderCheck wc = weaponCheck.AddComponent<WeaponColliderCheck>();
        wc.weaponScript = s;
        wc.thisCollider = Box(weaponCheck, 1);
        wc.thisCollider.isTrigger = true;
        for (int i = 0; i < GunNames.Length; i++) Box(Obj(GunNames[i], weaponsPanel.transform, true, 2 * (i + 1), -10, 0), 1);

        GameObject upgradeHandler = Obj("WeaponsUpgrasHandler", upgradesPanel.transform);
        WeaponsUpgrasHandler u = upgradeHandler.AddComponent<WeaponsUpgrasHandler>();
        u.speed = 10;
        // The four points are stacked at x = 10 with y at 0, -3, -6 and -9. The selection box
        // starts on the first point.
        u.firstPoint = Obj("FirstPoint", upgradesPanel.transform, true, 10, 0, 0).transform;
        u.secondPoint = Obj("SecondPoint", upgradesPanel.transform, true, 10, -3, 0).transform;
        u.thirdPoint = Obj("ThirdPoint", upgradesPanel.transform, true, 10, -6, 0).transform;
        u.fourthPoint = Obj("FourthPoint", upgradesPanel.transform, true, 10, -9, 0).transform;
        u.selectionBox = Obj("SelectionBox", upgradesPanel.transform, true, 10, 0, 0);
        Wire(u, 5, "rangeSelected", "stabilitySelected", "zoomSelected");
        // The upgrade trigger sits at y = -20, the row where the four upgrade thumbnails are
        // placed at x = 2 to 8.
        GameObject upgradeCheck = Obj("UpgradeCheck", upgradesPanel.transform, true, 0, -20, 0);
        UpgradeColliderCheck uc = upgradeCheck.AddComponent<UpgradeColliderCheck>();
        uc.upgradeScript = u;
        uc.thisCollider = Box(upgradeCheck, 1);
        uc.thisCollider.isTrigger = true;
        for (int i = 0; i < UpgradeNames.Length; i++) Box(Obj(UpgradeNames[i], upgradesPanel.transform, true, 2 * (i + 1), -20, 0), 1);
    }

    static void Loading()
    {
        Wire(Add<Loading>("Loading", Obj("Canvas").transform), 0, "racingFerocity", "carParking", "fpsShooting");
    }

    static void Gameplay()
    {
        Rig(out Transform prefabs);
        MissionCompletionScript m = Add<MissionCompletionScript>("MissionCompletion");
        // Reads the mission that StartMission saved. With no saved mission, GetInt gives 0, and no
        // mission0Char… fields are matched unless they exist.
        int mission = PlayerPrefs.GetInt("currentmission");
        FieldInfo[] fields = typeof(MissionCompletionScript).GetFields()
            .Where(f => f.Name.StartsWith("mission" + mission + "Char")).ToArray();
        // The matched fields get targets spaced six apart along x: 0, 6, 12 and so on.
        for (int i = 0; i < fields.Length; i++) fields[i].SetValue(m, Target("Target" + (i + 1), 6 * i));
        Effects(prefabs);
    }

    static void Chapter1()
    {
        Rig(out Transform prefabs);
        Chapter1CompletionHandler c = Add<Chapter1CompletionHandler>("Chapter1Completion");
        // Every public field of the handler's type gets a target, whatever its mission.
        FieldInfo[] fields = typeof(Chapter1CompletionHandler).GetFields().Where(f => f.FieldType == typeof(CharacterGenericHandler)).ToArray();
        for (int i = 0; i < fields.Length; i++) fields[i].SetValue(c, Target("Target" + (i + 1), 6 * i));
        Effects(prefabs);
    }

    /// <summary>A target 50 ahead of the rifle, x to the right: body and head boxes under a health handler.</summary>
    static CharacterGenericHandler Target(string name, float x)
    {
        // The root sits at (x, 0, 50). The body box, of size 1, is tagged "body"; the head box, of
        // size 0.4, sits 0.8 higher and is tagged "head". The handler on the root starts at 100
        // health.
        GameObject root = Obj(name, null, true, x, 0, 50);
        Box(Obj("Body", root.transform), 1, "body");
        Box(Obj("Head", root.transform, true, 0, 0.8f, 0), 0.4f, "head");
        return root.AddComponent<CharacterGenericHandler>();
    }

    /// <summary>The sniper rig, its canvas, touch controls, sounds and the bullet prefab.</summary>
    static void Rig(out Transform prefabs)
    {
        // The root is inactive, so the bullet, the effects and the ragdoll built under it are
        // inactive in the hierarchy.
        prefabs = Obj("Prefabs", null, false).transform;

        GameObject canvas = Obj("Canvas");
        canvas.tag = "canvas";
        Slider zoom = Add<Slider>("ZoomSlider", canvas.transform);
        // The zoom slider starts at 30.
        zoom.value = 30;
        GameObject scopePanel = Obj("ScopePanel", canvas.transform, false);
        GameObject noScopePanel = Obj("NoScopePanel", Obj("Hud", canvas.transform).transform);
        Obj("Touch").tag = "touch";
        Add<AudioSource>("HeadshotSound").tag = "headshot";
        Obj("TargetMarker").tag = "target";

        GameObject player = Obj("Player");
        Player_Controller p = player.AddComponent<Player_Controller>();
        p.zoomSlide = zoom;
        p.scopePanel = scopePanel;
        p.noScopePanel = noScopePanel;
        p.scopingSpeed = 5;
        p.zoomedOutCulling = -1;
        p.zoomedInCulling = 1;
        p.defaultPoint = Obj("DefaultPoint", player.transform).transform;
        // ScopePoint and BulletPoint carry tags but are not assigned to fields; the "-scopePoint"
        // passed to Wire below keeps the player's scopePoint field unset.
        Obj("ScopePoint", player.transform, true, 0, 0, 0.3f).tag = "scopepoint";
        Obj("BulletPoint", player.transform, true, 0, 0.4f, 1).tag = "bp";
        GameObject mainCamera = Obj("MainCamera", player.transform);
        mainCamera.tag = "MainCamera";
        mainCamera.AddComponent<Camera>();
        GameObject gpCamera = Obj("GPCamera", mainCamera.transform);
        gpCamera.tag = "GPCamera";
        // The gameplay camera is a child of the main camera; the player uses it with a field of
        // view of 57.
        p.Camera = gpCamera.AddComponent<Camera>();
        p.Camera.fieldOfView = 57;
        Raycasting ray = gpCamera.AddComponent<Raycasting>();
        GameObject rifle = Obj("Rifle", player.transform);
        p.sniperAnim = rifle.AddComponent<Animation>();
        p.gunSounds = rifle.AddComponent<AudioSource>();
        GameObject muzzle = Obj("Muzzle", rifle.transform, false);
        muzzle.AddComponent<WFX_LightFlicker>();
        p.muzzle = muzzle;
        // Runs after the explicit assignments, so only the player's remaining unset fields get
        // blanks.
        Wire(p, 0, "-scopePoint");
        WeaponsController weapons = rifle.AddComponent<WeaponsController>();
        weapons.weapons = new GameObject[10];
        // Ten sniper models under the rifle, with only the first active.
        for (int i = 0; i < 10; i++) weapons.weapons[i] = Obj("Sniper" + i, rifle.transform, i == 0);

        ZoomSoundHandler zoomSound = Add<ZoomSoundHandler>("ZoomSound");
        Wire(zoomSound, 0, "-zoomCamera");

        TutorialScript tutorial = Add<TutorialScript>("TutorialScript", canvas.transform);
        tutorial.tutorial = Obj("Tutorial", canvas.transform);
        tutorial.draggingUi = Obj("DraggingUi", tutorial.tutorial.transform);
        tutorial.zoomUi = Obj("ZoomUi", tutorial.tutorial.transform, false);
        tutorial.AimUi = Obj("AimUi", tutorial.tutorial.transform, false);
        tutorial.shootUi = Obj("ShootUi", tutorial.tutorial.transform, false);

        // The pedestrian stands at x = -8, at the same depth of 50 as the targets; its body box is
        // tagged "pedestrian".
        GameObject pedestrian = Obj("Pedestrian", null, true, -8, 0, 50);
        pedestrian.AddComponent<DoNotKillCafcs>();
        Box(Obj("PedestrianBody", pedestrian.transform), 1, "pedestrian");

        // The bullet prefab: a root whose child flies, with its cameras, mesh and effects.
        GameObject bulletRoot = Obj("Bullet", prefabs);
        GameObject body = Obj("BulletBody", bulletRoot.transform);
        // The flying child has a Rigidbody with gravity turned off.
        body.AddComponent<Rigidbody>().useGravity = false;
        Action_Bullet bullet = body.AddComponent<Action_Bullet>();
        bullet.thisCol = Box(body, 0.1f);
        body.AddComponent<AudioSource>();
        bullet.bulletCamera = Obj("BulletCamera", body.transform, true, 0, 0.2f, -1);
        bullet.bulletCamera.AddComponent<Camera>();
        // Tagged "MainCamera" like the player's main camera, so two objects carry that tag. The
        // bullet's mainCamera field points at this same camera.
        bullet.bulletCamera.tag = "MainCamera";
        bullet.mainCamera = bullet.bulletCamera;
        // The effect camera starts inactive; its NewEffectCamera is given the flying body, not the
        // root.
        bullet.effectCam = Add<Camera>("EffectCamera", body.transform, false);
        bullet.effectCam.gameObject.AddComponent<NewEffectCamera>().actionBullet = body;
        bullet.bulletMesh = Obj("BulletMesh", body.transform);
        bullet.impactEffect = Effect("ImpactEffect", prefabs);
        bullet.impactEffect.AddComponent<AutoDestroy>();
        bullet.bloodeffect = Effect("BloodEffect", prefabs);
        // The blood effect's timeout is 0.5.
        bullet.bloodeffect.AddComponent<DestroySelf>().timeout = 0.5f;
        bullet.orange = new Color(1, 0.5f, 0, 1);
        bullet.blue = new Color(0, 0, 1, 1);
        bullet.red = new Color(1, 0, 0, 1);
        // Color is a struct, so the t-prefixed fields start as independent copies equal to the
        // colours above.
        bullet.tOrange = bullet.orange;
        bullet.tblue = bullet.blue;
        bullet.tRed = bullet.red;
        // Each field listed with '-' stays unset; every other unset field gets a blank.
        Wire(bullet, 0, "-headShot", "-Camera", "-Canvas", "-touchUi", "-targetParent", "-target", "-travelingSound", "-noScopePanel");
        // Raycasting gets the bullet's root, not the flying child that carries Action_Bullet.
        ray.bullet = bulletRoot;
    }

    /// <summary>
    /// An effect prefab: a particle renderer, ParticleFix, and a child "Flash" carrying
    /// WFX_LightFlicker.
    /// </summary>
    static GameObject Effect(string name, Transform prefabs)
    {
        GameObject effect = Obj(name, prefabs);
        effect.AddComponent<ParticleRenderer>();
        effect.AddComponent<ParticleFix>();
        Obj("Flash", effect.transform).AddComponent<WFX_LightFlicker>();
        return effect;
    }

    /// <summary>The scene's effect scripts: camera shake, billboard, boss car, ragdoll character and the rest.</summary>
    static void Effects(Transform prefabs)
    {
        CameraSHake shake = Add<CameraSHake>("CameraShake");
        shake.camera1 = Obj("ShakeCamera", shake.transform);
        shake.camera1.AddComponent<Camera>();
        shake.shakeamount = 0.2f;
        shake.shake = 1;
        shake.decreasefactor = 1;
        // The billboard stands at (0, 5, 60), past the targets at a depth of 50.
        Add<BillBoard>("BillBoard").transform.position = new Vector3(0, 5, 60);
        GameObject group = Obj("ActiveGroup");
        Obj("ActiveChild1", group.transform);
        Obj("ActiveChild2", group.transform);
        // ActiveSelf sits on a parent that has two active children.
        group.AddComponent<ActiveSelf>();
        Add<Test>("TestView").transform.position = new Vector3(0, 10, 0);

        GameObject car = Obj("BossCar", null, true, 40, 0, 40);
        car.AddComponent<NavMeshAgent>();
        BossCarScript boss = car.AddComponent<BossCarScript>();
        // The car starts at (40, 0, 40) with a NavMeshAgent. Its stop is at (40, 0, 80), and its
        // target, inactive, is at (40, 0, 82).
        boss.stop1 = Obj("CarStop", null, true, 40, 0, 80).transform;
        boss.target = Obj("BossTarget", null, false, 40, 0, 82);

        GameObject ragdoll = Obj("Ragdoll", prefabs);
        GameObject hips = Obj("Hips", ragdoll.transform, true, 0, 1, 0);
        Ragdoll r = ragdoll.AddComponent<Ragdoll>();
        r.blood = Obj("RagdollBlood", ragdoll.transform, false);
        // Ragdoll and RagdollHandler share the hips as their blood point but each has its own
        // hidden blood object.
        r.bloodPoint = hips;
        RagdollHandler h = ragdoll.AddComponent<RagdollHandler>();
        h.blood = Obj("BloodPool", ragdoll.transform, false);
        h.bloodPoint = hips;
        GameObject character = Obj("Character", null, true, -20, 0, 30);
        // The character, at (-20, 0, 30), references the ragdoll built under the inactive prefabs
        // root.
        character.AddComponent<testingAnimation>().refeenceRagdoll = ragdoll;
    }
}
