using UnityEngine;
using Xunit;

/// <summary>The HUD's texts and score stars.</summary>
public class HudTests : GameTest
{
    [Fact]
    public void ScoreStarsFollowTheScoreOnlyForALevel()
    {
        // Three distinct textures, so Assert.Same shows which one the script set; "none" stays
        // only when neither star applies.
        Texture none = new Texture(), one = new Texture(), two = new Texture();
        Texture Shown(int whichLevel, int score)
        {
            PlayerPrefs.SetInt("WhichLevel", whichLevel);
            CoinCollection.HowMuchScore = score;
            GUITexture stars = null;
            Host.Build(() =>
            {
                var o = new GameObject("Stars");
                stars = o.AddComponent<GUITexture>();
                stars.texture = none;
                var script = o.AddComponent<GUIText_Score>();
                script.OneStar = one;
                script.TwoStar = two;
            });
            // This wait lets the script run before the texture is read.
            Do("wait 0.1");
            return stars.texture;
        }
        // Scores 5 and 50 give one and two stars. A score of 150 leaves the texture as it was, and
        // WhichLevel 0 shows nothing even at 50.
        Assert.Same(one, Shown(1, 5));
        Assert.Same(two, Shown(1, 50));
        Assert.Same(none, Shown(1, 150));
        Assert.Same(none, Shown(0, 50));
    }

    [Fact]
    public void TextSizeFollowsTheNameAndTheScreen()
    {
        // Both sizes are measured on this 1000 by 760 screen, where the name alone doubles 36 to
        // 72.
        Screen.width = 1000;
        Screen.height = 760;
        GUIText Sized(string name)
        {
            GUIText text = null;
            Host.Build(() =>
            {
                var o = new GameObject(name);
                text = o.AddComponent<GUIText>();
                o.AddComponent<GUITextSize>();
            });
            Do("wait 0.1");
            return text;
        }
        Assert.Equal(36, Sized("Text").fontSize);
        Assert.Equal(72, Sized("GUITextNotEfficient").fontSize);
    }

    [Fact]
    public void BlinkingTextTurnsBlueThenRedEveryHalfSecond()
    {
        GUIText text = null;
        Host.Build(() =>
        {
            var o = new GameObject("TextForHowManyEnemyLeft");
            text = o.AddComponent<GUIText>();
            o.AddComponent<GUITextureAnimation>();
        });
        // Each 0.55 wait lands just past a half-second switch, so each wait sees exactly one
        // colour change.
        Do("wait 0.55");
        Assert.Equal(Color.blue, text.color);
        Do("wait 0.55");
        Assert.Equal(Color.red, text.color);
    }
}
