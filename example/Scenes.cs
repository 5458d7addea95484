// The scenes the host builds when the game asks for them, named, tagged and wired as the game's scripts
// look for them. Textures and clips are blank placeholders.
using UnityEngine;
using UnityStandardAssets.Cameras;

/// <summary>
/// Build is called from Program's SceneLoaded handler after the old scene's root objects are
/// destroyed. Goat keeps the player object for Program's "hit" line and status report.
/// </summary>
public static class Scenes
{
    public static GameObject Goat;

    /// <summary>Builds "Loading" or "Level"; any other scene has nothing to build here.</summary>
    public static bool Build(string scene)
    {
        // Host.Build holds back Awake until the action has returned, then awakens every behaviour
        // that is still active. As a result, each Awake and OnEnable already sees the fields wired
        // below.
        if (scene == "Loading") Host.Build(() => Make("Loading").AddComponent<LoadingScript>());
        else if (scene == "Level") Host.Build(Level);
        // The result only picks which message Program prints; scenes other than these two get no
        // objects.
        return scene == "Loading" || scene == "Level";
    }

    static void Level()
    {
        // The goat is made first because the camera, enemies and things are all placed as offsets
        // from its spawn point.
        Goat = Make("Capsule", null, "Player", new Vector3(229.4f, 0.9f, 157.7f));
        var model = Make("GoatModel", Goat.transform).transform;
        model.gameObject.AddComponent<Animation>();
        var rig = Make("MultipurposeCameraRig", null, "Untagged", Goat.transform.position);
        // The Pivot takes the rig's position by default. The camera sits 2 up and 5 behind the
        // goat, at (229.4, 2.9, 152.7), and its "MainCamera" tag is what Camera.main looks for.
        var camera = Make("Main Camera", Make("Pivot", rig.transform).transform, "MainCamera", Goat.transform.position + new Vector3(0, 2, -5));
        camera.transform.LookAt(Goat.transform);
        camera.AddComponent<Camera>();
        var autoCam = rig.AddComponent<AutoCam>();
        autoCam.m_Target = Goat.transform;
        var cameraRot = camera.AddComponent<CameraRot>();
        cameraRot.target = Goat.transform;
        cameraRot.AutoCamScript = autoCam;

        var lockOnText = Make("TextForLockOn");
        lockOnText.AddComponent<GUIText>();
        Goat.AddComponent<FadeScript1>().fadeTexture = Blank<Texture2D>("Fade");
        Goat.AddComponent<HealthScript>().hp = 3;
        Goat.AddComponent<FadeScript>().fadeTexture = Blank<Texture2D>("Fade");
        var controller = Goat.AddComponent<ThidPersonExampleController>();
        controller.GoatAnimationGameObject = model;
        controller.TextForLockOn = lockOnText;
        Goat.AddComponent<JumpingScript>().GoatAnimationGameObject = model;
        Goat.AddComponent<EnemyLockOn>();
        Goat.AddComponent<GoatAttack>().GoatAnimationGameObject = model;
        Goat.AddComponent<CollisionWithCar>();

        Make("TempGoat");
        var tempCamera = Make("TempCamera");
        tempCamera.AddComponent<Camera>();
        Make("Music").AddComponent<AudioSource>();

        var menu = Make("MenuGUI");
        // Each rect is (x, y, 200, 80) and Rect.Contains excludes the far edges. So a click at
        // (350, 320) hits Play, but one at (550, 320) does not.
        Button("Play", menu, 350, 320).PlayButton = true;
        Button("Close", menu, 350, 200).CloseButton = true;
        Button("RateUs", menu, 50, 50).RateUsButton = true;
        Button("Settings", menu, 650, 50).MenuSettingButton = true;
        Button("MenuMusic", menu, 50, 480).MenuMusicOnOffButton = true;
        Button("Sound", menu, 650, 480).SoundOnOfButton = true;

        var hud = Make("HUD");
        // Only this button object becomes the pause buttons' ControlForPause, while the level
        // manager below is given the whole HUD object under the same name.
        var jumpButton = Button("JumpButton", hud, 750, 50).gameObject;
        jumpButton.AddComponent<JumpScript>().GoatAnimationGameObject = model;
        var healthBar = Make("HealthBar");
        var bar = healthBar.AddComponent<HealthProgrssBar>();
        bar.HealthFrameTexture = Blank<Texture>("HealthFrame");
        bar.lifeRemainingTexture = Blank<Texture>("LifeRemaining");
        var score = Make("Score");
        score.AddComponent<GUIText>();
        score.AddComponent<GUITextSize>();
        var pauseMenu = Make("PauseMenu");
        var pause = Button("PauseButton", hud, 800, 520);
        pause.PauseUnpauseButton = true;
        var resume = Button("Resume", pauseMenu, 350, 320);
        resume.ResumeButton = true;
        // Resume needs the pause button's object, which exists only after the pause button is made
        // above.
        resume.PauseButton = pause.gameObject;
        var restart = Button("Restart", pauseMenu, 350, 200);
        restart.RestartButton = true;
        var backToMenu = Button("BackToMenu", pauseMenu, 350, 80);
        backToMenu.PauseBackToMenu = true;
        // The four pause-related buttons share one pause menu, jump button, health bar and score,
        // so any of them can show or hide the same objects.
        foreach (var button in new[] { pause, resume, restart, backToMenu })
        {
            button.PauseMenu = pauseMenu;
            button.ControlForPause = jumpButton;
            button.HealthBarForPause = healthBar;
            button.ScoreForPause = score;
        }

        var level = Make("LevelManager").AddComponent<LevelTransformationScript>();
        level.TempCamera = tempCamera;
        level.MenuGUI = menu;
        level.ControlForPause = hud;
        level.HealthBarForPause = healthBar;
        level.ScoreForPause = score;

        // The offsets 10 * i - 10 give x of -10, 0 and 10, all 15 ahead in z. That places Enemy1
        // at (219.4, 0.9, 172.7) and Enemy3 at (239.4, 0.9, 172.7).
        var enemies = new GameObject[3];
        for (int i = 0; i < enemies.Length; i++)
        {
            enemies[i] = Make("Enemy" + (i + 1), null, "enemy", Goat.transform.position + new Vector3(10 * i - 10, 0, 15));
            enemies[i].AddComponent<Collider>();
            // Each enemy carries a child map icon, whose arrow flag starts true.
            Make("KGFMapIcon_player_sidescroller", enemies[i].transform).AddComponent<KGFMapIcon>();
        }
        Make("EnemyCounter").AddComponent<HowManyEnemyCursorAppears>().Eneimes = enemies;

        var effects = Make("Effects").AddComponent<ParticleScript>();
        effects.WaterSpray = Make("WaterSpray", effects.transform).AddComponent<ParticleSystem>();
        effects.WoodBlast = Make("WoodBlast", effects.transform).AddComponent<ParticleSystem>();
        effects.Blast = Make("Blast", effects.transform).AddComponent<ParticleSystem>();
        effects.CollisionWithMetal = Make("MetalSparks", effects.transform).AddComponent<ParticleSystem>();
        var sounds = Make("Sounds").AddComponent<SoundEffectsHelper>();
        sounds.MetalCollisionSound = Blank<AudioClip>("MetalHit");
        sounds.WoodCollisionSound = Blank<AudioClip>("WoodHit");
        sounds.explosionSound = Blank<AudioClip>("Explosion");
        sounds.CarCollisionSound = Blank<AudioClip>("CarHit");

        // The things are spread 5 apart along x from the goat, so the WaterTank sits at x 234.4
        // and the Car at 254.4. The Car is the only one without CoinCollection.
        Thing("WaterTank", "WaterCoins", 5).AddComponent<CoinCollection>();
        Thing("Crate", "WoodCoins", 10).AddComponent<CoinCollection>();
        Thing("GasCylinder", "BlastHealthReduce", 15).AddComponent<CoinCollection>();
        Thing("Bin", "Untagged", 20).AddComponent<CoinCollection>();
        Thing("Car", "car", 25);
    }

    /// <summary>Something the goat can run into, beside its spawn.</summary>
    static GameObject Thing(string name, string tag, float x)
    {
        // Program's "hit" line takes the Collider of both the goat and the named object. Every
        // thing therefore gets one, and each also gets a Rigidbody for scripts to push.
        var thing = Make(name, null, tag, Goat.transform.position + new Vector3(x, 0, 0));
        thing.AddComponent<Collider>();
        thing.AddComponent<Rigidbody>();
        return thing;
    }

    /// <summary>A new object, by default where its parent stands.</summary>
    static GameObject Make(string name, Transform parent = null, string tag = "Untagged", Vector3? position = null)
    {
        var o = new GameObject(name);
        o.tag = tag;
        o.transform.parent = parent;
        // The parent is set before the position, so a child without an explicit position lands
        // exactly on its parent. A root without one lands at zero.
        o.transform.position = position ?? (parent != null ? parent.position : Vector3.zero);
        return o;
    }

    /// <summary>
    /// Only the name is set. It is what shows in records such as "PlayClipAtPoint MetalHit".
    /// </summary>
    static T Blank<T>(string name) where T : Object, new() { return new T { name = name }; }

    /// <summary>A button of the menus or the HUD, at (x, y, 200, 80) on the screen.</summary>
    public static MenuButtons Button(string name, GameObject parent, float x, float y)
    {
        // A null parent leaves the button at the scene's root.
        var button = Make(name, parent != null ? parent.transform : null);
        var texture = button.AddComponent<GUITexture>();
        texture.texture = Blank<Texture>(name);
        // GUITexture.HitTest tests a screen point against this rect, so the rect decides where a
        // click lands on the button.
        texture.pixelInset = new Rect(x, y, 200, 80);
        var script = button.AddComponent<MenuButtons>();
        // The pressed texture gets its own name, name plus "Pressed", to tell it apart from the
        // normal one.
        script.ClickTexture = Blank<Texture>(name + "Pressed");
        return script;
    }
}
