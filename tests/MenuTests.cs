/*
 * Tests for the menu behaviour, driven through a scripted host. Each test builds objects with
 * Host.Build and sends input through Do with "click", "touch", "wait" and "load" commands. It then
 * checks PlayerPrefs, the static settings on MenuButtons, which objects are active, Time.timeScale
 * and the strings collected in Host.Records. Presses land inside a button by using its y plus 40.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The menu camera, the menu and HUD buttons, and the settings they keep.</summary>
public class MenuTests : GameTest
{
    /// <summary>A button of the host's kind at (0, y, 200, 80), with its flag set before it wakes.</summary>
    static MenuButtons Button(string name, float y, Action<MenuButtons> flag)
    {
        // Declared outside the lambda so the assignment made inside Build is still visible when
        // the helper returns.
        MenuButtons button = null;
        Host.Build(() =>
        {
            button = Scenes.Button(name, null, 0, y);
            flag(button);
        });
        return button;
    }

    [Fact]
    public void MenuCameraCirclesItsTargetAtFortyDegreesASecondOnlyWithMenuOne()
    {
        // Writes the Menu preference before building, so the camera objects are created while that
        // value is already stored.
        CameraRotation Camera(int menu)
        {
            PlayerPrefs.SetInt("Menu", menu);
            CameraRotation rotation = null;
            Host.Build(() =>
            {
                var camera = new GameObject("MenuCamera");
                // The camera sits 10 units behind the target on z and 3 above it. Its starting
                // horizontal offset therefore points along Vector3.back, which is the line the
                // turned angle is measured from.
                camera.transform.position = new Vector3(5, 3, -5);
                rotation = camera.AddComponent<CameraRotation>();
                rotation.target = new GameObject("Target");
                rotation.target.transform.position = new Vector3(5, 0, 5);
                camera.AddComponent<MenuCameraOrGame>().Camera_Rotation = rotation;
            });
            return rotation;
        }
        Assert.False(Camera(0).enabled);
        var turning = Camera(1);
        Assert.True(turning.enabled);
        Do("wait 1");
        Vector3 target = new Vector3(5, 0, 5), offset = turning.transform.position - target;
        // A dot product above 0.999 means the camera looks at the target to within about 2.6
        // degrees.
        Assert.True(Vector3.Dot(turning.transform.forward, -offset.normalized) > 0.999f);
        // Flattening the offset keeps the 3-unit height out of the angle. After one second at 40
        // degrees a second, the offset should lie 40 ± 0.5 degrees from back. Acos gives no sign,
        // so the turning direction is not checked.
        offset.y = 0;
        double turned = Math.Acos(Vector3.Dot(offset.normalized, Vector3.back)) * Mathf.Rad2Deg;
        Assert.Equal(40, turned, 0.5);
    }

    [Fact]
    public void MenuButtonsDoWhatTheirFlagSaysOnAPressInsideThem()
    {
        var loading = new GameObject("LoadingSign");
        var play = Button("Play", 0, b =>
        {
            b.PlayButton = true;
            b.Loading = loading;
        }).guiTexture;
        Assert.False(loading.activeSelf);
        // The Play button covers y 0 to 80, so a press at y 300 misses it and no preference or
        // load is recorded.
        Do("click 100 300");
        Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
        Assert.DoesNotContain("LoadLevel SelectLevel", Host.Records);
        Do("click 100 40");
        Assert.Equal(1, PlayerPrefs.GetInt("Menu"));
        Assert.Contains("LoadLevel SelectLevel", Host.Records);
        // A pressed Play button fades to alpha 0.2 and shows the loading sign.
        Assert.Equal(0.2f, play.color.a);
        Assert.True(loading.activeSelf);

        Button("Close", 100, b => b.CloseButton = true);
        Do("click 100 140");
        Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
        Assert.Contains("Quit", Host.Records);
        Button("Back", 200, b => b.BackToMenuButton = true);
        Do("click 100 240");
        Assert.Contains("LoadLevel Loading", Host.Records);

        Button("RateUs", 0, b => b.RateUsButton = true);
        Button("Tank Assassin", 100, b => b.GameLinkButton = true);
        Button("Tank", 200, b => b.GameLinkButton = true);
        // Distinct collapses repeated OpenURL records. The text after "id=" leaves the package ids
        // in the order they were pressed.
        Do("click 100 40", "click 100 140", "click 100 240");
        Assert.Equal(new[] { "com.example.goat.rampage", "com.example.tank.assassin", "com.example.tank.game" },
            Host.Records.Where(r => r.StartsWith("OpenURL")).Distinct().Select(r => r.Substring(r.IndexOf("id=") + 3)));
    }

    [Fact]
    public void MusicAndSoundButtonsToggleTheirSettingAndTheMusicAndSoundFollow()
    {
        OpenLevel(0);
        Assert.True(GameObject.Find("Music").audio.isPlaying);
        var menuMusic = GameObject.Find("MenuMusic").GetComponent<MenuButtons>();
        // This point hits the MenuMusic button in level 0. While music is off, the button shows
        // its ClickTexture.
        Do("click 150 520");
        Assert.False(MenuButtons.Music1);
        Assert.Same(menuMusic.ClickTexture, menuMusic.guiTexture.texture);
        Do("click 150 520");
        Assert.True(MenuButtons.Music1);
        Assert.NotSame(menuMusic.ClickTexture, menuMusic.guiTexture.texture);

        Do("click 750 520");
        Assert.False(MenuButtons.Sound);
        // With Sound off, scoring in the bin still adds to the score but records no
        // PlayClipAtPoint.
        GameObject.Find("Bin").SendMessage("OnTriggerEnter", Scenes.Goat.GetComponent<Collider>());
        Assert.Equal(13, CoinCollection.HowMuchScore);
        Assert.DoesNotContain(Host.Records, r => r.StartsWith("PlayClipAtPoint"));
        // Sound is a static setting, so after the level reloads the Sound button still shows its
        // off texture.
        OpenLevel(0);
        var sound = GameObject.Find("Sound").GetComponent<MenuButtons>();
        Assert.Same(sound.ClickTexture, sound.guiTexture.texture);

        var music = GameObject.Find("Music").audio;
        Button("MusicToggle", 0, b => b.MusicOnOffButton = true);
        // This button reacts to touches and stops or restarts the music source directly.
        Do("touch 20 20");
        Assert.False(music.isPlaying);
        Do("touch 20 20");
        Assert.True(music.isPlaying);
        Do("click 150 520");
        OpenLevel(0);
        var play = GameObject.Find("Play").GetComponent<MenuButtons>();
        Assert.NotSame(play.ClickTexture, play.guiTexture.texture);
    }

    [Fact]
    public void PauseShowsOneAdStopsTimeAndHidesTheHudUntilTouchedAgainAndTheLevelFlowButtonsMoveOn()
    {
        OpenLevel(1);
        HeyzapAds.start("publisher", HeyzapAds.FLAG_NO_OPTIONS);
        HZVideoAd.fetch();
        HZInterstitialAd.fetch();
        var pauseMenu = GameObject.Find("PauseButton").GetComponent<MenuButtons>().PauseMenu;
        var music = GameObject.Find("Music").audio;
        string[] hud = { "JumpButton", "HealthBar", "Score" };
        // One pause records exactly one show call, and it is the video ad, even though an
        // interstitial was fetched too.
        Do("touch 850 550");
        Assert.Equal(new[] { "HZVideoAd.show" }, Host.Records.Where(r => r.EndsWith(".show") || r.EndsWith(".Show")));
        Assert.True(pauseMenu.activeSelf);
        Assert.All(hud, name => Assert.Null(GameObject.Find(name)));
        Assert.Equal(0, Time.timeScale);
        Assert.False(music.isPlaying);
        Do("touch 850 550");
        Assert.False(pauseMenu.activeSelf);
        Assert.All(hud, name => Assert.NotNull(GameObject.Find(name)));
        Assert.Equal(1, Time.timeScale);
        Assert.True(music.isPlaying);
        // Pausing and then pressing the menu entry at y 360 resumes play. The entry at y 240 loads
        // a level with time scale back at 1.
        Do("touch 850 550", "click 450 360");
        Assert.False(pauseMenu.activeSelf);
        Assert.All(hud, name => Assert.NotNull(GameObject.Find(name)));
        Assert.Equal(1, Time.timeScale);
        Do("touch 850 550", "click 450 240");
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("LoadLevel Level", Host.Records);

        Do("load Tutorial");
        var score = new GameObject("Score");
        Button("PauseButton", 0, b =>
        {
            b.PauseUnpauseButton = true;
            b.PauseMenu = new GameObject("PauseMenu");
            b.ScoreForPause = score;
        });
        // Because ScoreForPause is set, the score object stays active while paused.
        Do("touch 20 20");
        Assert.Equal(0, Time.timeScale);
        Assert.True(score.activeSelf);
        Do("touch 20 20");
        Assert.Equal(1, Time.timeScale);

        // "Stage3" stores b_Value 3. With "Stage9" the test expects b_Value to stay 3.
        PlayerPrefs.SetString("RestartLevelName", "Stage3");
        Button("NextLevel", 200, b => b.NextLevelButton = true);
        Do("click 100 240");
        Assert.Equal(3, PlayerPrefs.GetInt("b_Value"));
        Assert.Contains("LoadLevel SelectLevel", Host.Records);
        PlayerPrefs.SetString("RestartLevelName", "Stage9");
        Button("NextLevel", 200, b => b.NextLevelButton = true);
        Do("click 100 240");
        Assert.Equal(3, PlayerPrefs.GetInt("b_Value"));

        var steering = Button("Steering", 300, b => b.SteeringAndButtonButton = true);
        // Holds the mouse inside the steering button for 0.07 seconds, then releases it. After the
        // next wait, the button shows its ClickTexture.
        Host.MousePosition = new Vector3(100, 340);
        Host.Held.Add("Mouse0");
        Do("wait 0.07");
        Host.Held.Remove("Mouse0");
        Do("wait 0.07");
        Assert.Same(steering.ClickTexture, steering.guiTexture.texture);
    }
}
