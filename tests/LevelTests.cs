using System.Linq;
using UnityEngine;
using UnityStandardAssets.Cameras;
using Xunit;

/// <summary>The play jobs, in the host's "Level" scene.</summary>
public class LevelTests : GameTest
{
    [Fact]
    public void LevelShowsTheMenuOrEntersPlayAtTheSelectedSpawnAndEscapeLeaves()
    {
        OpenLevel(0);
        foreach (var on in new[] { "TempGoat", "MenuGUI", "TempCamera" }) Assert.NotNull(GameObject.Find(on));
        foreach (var off in new[] { "Capsule", "MultipurposeCameraRig", "HUD", "HealthBar", "Score" }) Assert.Null(GameObject.Find(off));

        // A nonzero score before opening shows that entering play resets it to 0.
        CoinCollection.HowMuchScore = 40;
        PlayerPrefs.SetInt("LevelSelected", 3);
        // Time is stopped first, so the check below proves that entering play sets the scale back
        // to 1.
        Time.timeScale = 0;
        OpenLevel(1);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, CoinCollection.HowMuchScore);
        foreach (var off in new[] { "TempGoat", "MenuGUI" }) Assert.Null(GameObject.Find(off));
        foreach (var on in new[] { "HUD", "HealthBar", "Score" }) Assert.NotNull(GameObject.Find(on));
        Near(new Vector3(328.9f, 0.9f, 234.9f), Goat.position, 0.001f);
        Near(new Vector3(328.9f, -0.08f, 234.9f), GameObject.Find("MultipurposeCameraRig").transform.position, 0.01f);
        PlayerPrefs.SetInt("LevelSelected", 5);
        OpenLevel(1);
        Assert.True(GameObject.Find("MultipurposeCameraRig").transform.position.y < Goat.position.y - 0.5f);

        Do("key Escape");
        Assert.Contains("LoadLevel SelectLevel", Host.Records);
    }

    [Fact]
    public void GoatWalksRunsAndIdlesAlongTheCameraTurnsToItsLockAndFallsToACar()
    {
        OpenLevel(1);
        // The camera's up direction, flattened onto the ground, is where the vertical axis drives.
        // Axis 0.5 for one second covers 4 units and axis 1 covers 8.
        Vector3 ahead = Camera.main.transform.TransformDirection(new Vector3(0, 1));
        ahead.y = 0;
        ahead.Normalize();
        Vector3 start = Goat.position;
        Do("axis 0 0.5", "wait 1");
        Assert.True(GoatAnimation.IsPlaying("walk"));
        Near(start + ahead * 4, Goat.position, 0.1f);
        start = Goat.position;
        Do("axis 0 1", "wait 1");
        Assert.True(GoatAnimation.IsPlaying("run"));
        Near(start + ahead * 8, Goat.position, 0.1f);
        Do("axis 0 0", "wait 0.1");
        Assert.True(GoatAnimation.IsPlaying("idleBreathe"));
        Assert.Null(GameObject.Find("TextForLockOn"));

        var enemy = GameObject.Find("Enemy3").transform;
        // Raising the enemy checks that turning ignores height, because only the flattened
        // direction has to match.
        enemy.position = enemy.position + new Vector3(0, 5, 0);
        EnemyLockOn.NearestEnemy = enemy;
        Do("axis 1 0", "wait 0.1");
        Vector3 toEnemy = enemy.position - Goat.position;
        toEnemy.y = 0;
        Assert.True(Vector3.Dot(Goat.forward, toEnemy.normalized) > 0.999f);
        Assert.NotNull(GameObject.Find("TextForLockOn"));

        EnemyLockOn.NearestEnemy = null;
        start = Goat.position;
        // The lock is cleared first, so the death push is measured along the goat's own forward.
        Do("axis 0 0", "hit Car");
        Assert.True(GoatAnimation.IsPlaying("death"));
        Assert.Equal(1.3f, GoatAnimation["death"].speed);
        // The collided flag is still set 0.9 seconds after the hit and cleared by 1.1 seconds.
        Do("wait 0.9");
        Assert.True(CollisionWithCar.GoatIsCollidedWithCar);
        Assert.True(Vector3.Dot(Goat.position - start, Goat.forward) > 5);
        Do("wait 0.2");
        Assert.False(CollisionWithCar.GoatIsCollidedWithCar);
    }

    [Fact]
    public void LockOnKeepsTheStrictlyNearerEnemyUntilItLeaves()
    {
        OpenLevel(1);
        Transform enemy1 = GameObject.Find("Enemy1").transform, enemy2 = GameObject.Find("Enemy2").transform;
        // Enemy1 is nearer than Enemy3, so it keeps the lock. Enemy2 then takes over, and the
        // Crate, which is not an enemy, changes nothing.
        Do("hit Enemy1", "hit Enemy3");
        Assert.Same(enemy1, EnemyLockOn.NearestEnemy);
        Do("hit Enemy2", "hit Crate");
        Assert.Same(enemy2, EnemyLockOn.NearestEnemy);
        // Starting from no lock with Enemy2 first, Enemy1 does not replace it, because only a
        // strictly nearer enemy takes over.
        EnemyLockOn.NearestEnemy = null;
        Do("hit Enemy2", "hit Enemy1");
        Assert.Same(enemy2, EnemyLockOn.NearestEnemy);
        // Only the locked enemy leaving clears the lock.
        Scenes.Goat.SendMessage("OnTriggerExit", enemy1.GetComponent<Collider>());
        Assert.Same(enemy2, EnemyLockOn.NearestEnemy);
        Scenes.Goat.SendMessage("OnTriggerExit", enemy2.GetComponent<Collider>());
        Assert.Null(EnemyLockOn.NearestEnemy);
    }

    [Fact]
    public void RamHoldsItsFlagForOnePointTwoSecondsAndClearsTheLockWhenRunningAtIt()
    {
        OpenLevel(1);
        // Running for 0.1 seconds before contact makes the hit a ram.
        Do("axis 0 1", "wait 0.1", "hit Enemy1");
        Assert.True(GoatAnimation.IsPlaying("ramAttack"));
        Assert.True(GoatAttack.GoatAttackAnimation);
        Assert.NotNull(EnemyLockOn.NearestEnemy);
        // The flag holds at 1.1 seconds and is gone by 1.3 seconds, bracketing its 1.2 second
        // span.
        Do("wait 1.1");
        Assert.True(GoatAttack.GoatAttackAnimation);
        Do("wait 0.2");
        Assert.False(GoatAttack.GoatAttackAnimation);
        // The run axis is still held, so this second hit runs at the locked enemy and clears the
        // lock.
        Do("hit Enemy1");
        Assert.Null(EnemyLockOn.NearestEnemy);
        Assert.True(GoatAttack.GoatAttackedTheLockOnTarget);
    }

    [Fact]
    public void SpaceOrATouchOnTheJumpButtonJumpsOnceAndLandsAtTheStartingHeight()
    {
        OpenLevel(1);
        float ground = Goat.position.y;
        Do("key Space");
        Assert.True(GoatAnimation.IsPlaying("GoatJumpAnimation"));
        // The 2 unit lift holds at 0.6 seconds and is gone by 0.9 seconds, so the jump lands back
        // at the height it started from.
        Goat.position = Goat.position + new Vector3(0, 2, 0);
        Do("wait 0.6");
        Assert.Equal(ground + 2, Goat.position.y, 3);
        Do("wait 0.3");
        Assert.Equal(ground, Goat.position.y, 3);

        // A touch at (100, 100) misses the jump button, while one at (800, 80) hits it.
        Do("touch 100 100");
        Assert.False(JumpingScript.jump);
        Do("touch 800 80", "wait 0.3");
        Assert.True(GoatAnimation.IsPlaying("GoatJumpAnimation"));
        Assert.True(JumpingScript.jump);
        Do("wait 1");
        Assert.False(JumpingScript.jump);
        Assert.True(GoatAnimation.IsPlaying("idleBreathe"));
    }

    [Fact]
    public void PlayerHitsScoreOncePerObjectByKindWithTheirEffectsUpToFiveHundred()
    {
        OpenLevel(1);
        GameObject water = GameObject.Find("WaterTank"), enemy = GameObject.Find("Enemy1");
        // On its own layer Enemy1 scores nothing. On layer 10 the same contact scores 10 and plays
        // the spray and sound.
        water.SendMessage("OnTriggerEnter", enemy.GetComponent<Collider>());
        Assert.Equal(0, CoinCollection.HowMuchScore);
        enemy.layer = 10;
        water.SendMessage("OnTriggerEnter", enemy.GetComponent<Collider>());
        Assert.Equal(10, CoinCollection.HowMuchScore);
        Assert.Contains("ParticleSystem.Play WaterSpray " + water.transform.position, Host.Records);
        Assert.Contains("PlayClipAtPoint MetalHit", Host.Records);
        Assert.NotEqual(Vector3.zero, water.GetComponent<Rigidbody>().velocity);
        // A second hit adds nothing and leaves the tank in place, because each object scores once.
        Do("hit WaterTank");
        Assert.Equal(10, CoinCollection.HowMuchScore);
        Assert.NotNull(GameObject.Find("WaterTank"));

        void Hit(string name, int score, string effect, string sound)
        {
            Vector3 at = GameObject.Find(name).transform.position;
            Do("hit " + name);
            Assert.Equal(score, CoinCollection.HowMuchScore);
            Assert.Contains("ParticleSystem.Play " + effect + " " + at, Host.Records);
            Assert.Contains("PlayClipAtPoint " + sound, Host.Records);
        }
        Hit("Crate", 25, "WoodBlast", "WoodHit");
        Assert.Null(GameObject.Find("Crate"));
        Hit("GasCylinder", 25, "Blast", "Explosion");
        Assert.Null(GameObject.Find("GasCylinder"));
        Assert.Equal(2, HealthScript.LookHp);
        // The bin adds 13, so 495 + 13 = 508, which is capped at 500.
        CoinCollection.HowMuchScore = 495;
        Hit("Bin", 500, "MetalSparks", "MetalHit");
        // The bin is removed between 1.8 and 2.1 seconds after the hit.
        Do("wait 1.8");
        Assert.NotNull(GameObject.Find("Bin"));
        Do("wait 0.3");
        Assert.Null(GameObject.Find("Bin"));
    }

    [Fact]
    public void TwoCarsTakeTheGoatBelowZeroAndTheFadesAskForTheirScenes()
    {
        OpenLevel(1);
        var car = GameObject.Find("Car");
        var fade = Scenes.Goat.GetComponent<FadeScript>();
        Do("hit Car");
        Assert.True(CollisionWithCar.GoatIsCollidedWithCar);
        Assert.Same(car, CollisionWithCar.CarGameObject);
        Assert.Contains("PlayClipAtPoint CarHit", Host.Records);
        Assert.Equal(1, HealthScript.LookHp);
        Assert.False(fade.enabled);
        Do("hit Car");
        // The second car takes hp below zero to -1, which enables the fade.
        Assert.Equal(-1, Scenes.Goat.GetComponent<HealthScript>().hp);
        Assert.True(fade.enabled);
        // GameOver loads between 3.3 and 3.7 seconds after the fade starts.
        Do("wait 3.3");
        Assert.DoesNotContain("LoadLevel GameOver", Host.Records);
        Do("wait 0.4");
        Assert.Contains("LoadLevel GameOver", Host.Records);

        Host.Build(() =>
        {
            new GameObject("EndPoint").AddComponent<FadeScript>();
            new GameObject("Goal").AddComponent<FadeScript1>();
        });
        // Both end fades request their scenes within 3.7 seconds.
        Do("wait 3.7");
        Assert.Contains("LoadLevel Score", Host.Records);
        Assert.Contains("LoadLevel LevelComplete", Host.Records);
    }

    [Fact]
    public void HealthBarScalesWithTheScreenAndGoesAtZeroHp()
    {
        Screen.width = 900;
        HealthScript health = null;
        Host.Build(() =>
        {
            var goat = new GameObject("Capsule");
            goat.AddComponent<FadeScript>();
            health = goat.AddComponent<HealthScript>();
            health.hp = 5;
            new GameObject("HealthBar").AddComponent<HealthProgrssBar>();
        });
        health.Damage(2);
        Do("wait 0.1");
        Assert.Equal(new Rect(1, 52, 231, 70), Host.Drawn[0].rect);
        // On this 900-wide screen the bar width is 81 * 0.6 * 1.69, about 82.13.
        Assert.Equal(81 * 0.6f * 1.69f, Host.Drawn[1].rect.width, 3);
        // A further 3 takes hp to zero, which removes the bar.
        health.Damage(3);
        Do("wait 0.1");
        Assert.Null(GameObject.Find("HealthBar"));
    }

    [Fact]
    public void SelectedLevelCountsItsEnemiesAndTurnsOffTheOthersArrows()
    {
        bool[] Arrows() => new[] { "Enemy1", "Enemy2", "Enemy3" }
            .Select(name => GameObject.Find(name).GetComponentInChildren<KGFMapIcon>().itsDataMapIcon.itsUseArrow).ToArray();
        // Level 1 counts two enemies and turns off Enemy3's arrow. Level 9 counts none and leaves
        // every arrow on.
        PlayerPrefs.SetInt("LevelSelected", 1);
        OpenLevel(1);
        Assert.Equal(2, HowManyEnemyCursorAppears.HowManyEnemies);
        Assert.Equal(new[] { true, true, false }, Arrows());
        PlayerPrefs.SetInt("LevelSelected", 9);
        OpenLevel(1);
        Assert.Equal(0, HowManyEnemyCursorAppears.HowManyEnemies);
        Assert.Equal(new[] { true, true, true }, Arrows());
    }

    [Fact]
    public void RigFollowsTheGoatAndAHeldMouseOrbitsTheCameraWhileTheGoatStands()
    {
        OpenLevel(1);
        var rig = GameObject.Find("MultipurposeCameraRig").transform;
        var autoCam = rig.GetComponent<AutoCam>();
        var camera = Camera.main.transform;
        // After the goat moves 10 units away, the rig must close at least 5 of them within 0.5
        // seconds.
        Goat.position = Goat.position + new Vector3(10, 0, 0);
        float away = Vector3.Distance(rig.position, Goat.position);
        Do("wait 0.5");
        Assert.True(Vector3.Distance(rig.position, Goat.position) < away - 5);

        Vector3 offset = camera.position - Goat.position;
        // A held mouse with Mouse X at 1 turns AutoCam off and orbits the camera. Its distance is
        // kept and its direction swings past 60 degrees (dot below 0.5).
        Host.Held.Add("Mouse0");
        Host.Axes["Mouse X"] = 1;
        Do("wait 0.5");
        Assert.False(autoCam.enabled);
        Vector3 turned = camera.position - Goat.position;
        Assert.Equal(offset.magnitude, turned.magnitude, 3);
        Assert.True(Vector3.Dot(offset.normalized, turned.normalized) < 0.5f);

        // Moving the goat turns AutoCam back on.
        Do("axis 0 1", "wait 0.1");
        Assert.True(autoCam.enabled);
    }
}
