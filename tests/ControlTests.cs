using CnControls;
using CustomJoystick;
using Examples.Scenes.TouchpadCamera;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityStandardAssets.Copy._2D;
using Xunit;

/// <summary>Touch controls, the 2D platformer, the mover and the animation keys.</summary>
public class ControlTests : GameTest
{
    [Fact]
    public void DpadPressSetsItsAxisUntilTheSamePointerReleasesAndTheControlsFollowIt()
    {
        DpadAxis Axis(string name, float multiplier, float x)
        {
            var axis = new GameObject(name).AddComponent<DpadAxis>();
            axis.AxisName = "Horizontal";
            axis.AxisMultiplier = multiplier;
            axis.GetComponent<RectTransform>().rect = new Rect(x, 0, 100, 100);
            return axis;
        }
        Dpad dpad = null;
        Transform mover = null, origin = null;
        Host.Build(() =>
        {
            var camera = new GameObject("Main Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.transform.eulerAngles = new Vector3(0, 90, 0);
            dpad = new GameObject("Dpad").AddComponent<Dpad>();
            dpad.DpadAxis = new[] { Axis("Left", -1, 0), Axis("Right", 1, 100) };
            mover = new GameObject("Mover").AddComponent<FourWayController>().transform;
            origin = new GameObject("Origin").transform;
            new GameObject("TouchpadCamera").AddComponent<RotateCamera>().OriginTransform = origin;
        });
        dpad.OnPointerDown(new PointerEventData { position = new Vector2(150, 50), pointerId = 1 });
        Assert.Equal(1, CnInputManager.GetAxis("Horizontal"));
        dpad.OnPointerUp(new PointerEventData { pointerId = 2 });
        Assert.Equal(1, CnInputManager.GetAxis("Horizontal"));
        Host.Axes["Vertical"] = 0.3f;
        Do("wait 1");
        Near(new Vector3(0, 0, -1), mover.position, 0.01f);
        Assert.Equal(15, origin.eulerAngles.y, 2);
        dpad.OnPointerUp(new PointerEventData { pointerId = 1 });
        Assert.Equal(0, CnInputManager.GetAxis("Horizontal"));
    }

    [Fact]
    public void PlatformerMovesAndJumpsOncePerPressAndTheRestarterReloadsForThePlayer()
    {
        Do("load Platformer2D");
        Host.Records.Clear();
        Rigidbody2D body = null;
        GameObject restarter = null;
        Host.Build(() =>
        {
            body = new GameObject("Character").AddComponent<Platformer2DUserControl>().GetComponent<Rigidbody2D>();
            restarter = new GameObject("Restarter");
            restarter.AddComponent<Restarter>();
        });
        Host.Axes["Horizontal"] = 1;
        Host.Held.Add("Jump");
        Do("wait 0.1");
        Assert.Equal(10, body.velocity.x);
        Assert.Equal(10, body.velocity.y);
        body.velocity = new Vector2(body.velocity.x, 0);
        Do("wait 0.1");
        Assert.Equal(0, body.velocity.y);
        Host.Held.Remove("Jump");
        Do("wait 0.1", "key Jump");
        Assert.Equal(10, body.velocity.y);

        Collider2D Other(string tag)
        {
            var other = new GameObject(tag);
            other.tag = tag;
            return other.AddComponent<Collider2D>();
        }
        restarter.SendMessage("OnTriggerEnter2D", Other("enemy"));
        Assert.Empty(Host.Records);
        restarter.SendMessage("OnTriggerEnter2D", Other("Player"));
        Assert.Equal(new[] { "LoadLevel Platformer2D" }, Host.Records);
    }

    [Fact]
    public void MoverSetsTheVelocityOfABodyUnlessItIsKinematic()
    {
        Rigidbody Mover(string name)
        {
            var o = new GameObject(name);
            o.AddComponent<MoveScript>();
            return o.AddComponent<Rigidbody>();
        }
        Rigidbody moving = null, kinematic = null;
        Host.Build(() =>
        {
            moving = Mover("Moving");
            kinematic = Mover("Kinematic");
            kinematic.isKinematic = true;
            kinematic.velocity = new Vector3(1, 2, 3);
        });
        Do("wait 0.1");
        Assert.Equal(new Vector3(-10, 0, 0), moving.velocity);
        Assert.Equal(new Vector3(1, 2, 3), kinematic.velocity);
    }

    [Fact]
    public void AnimationKeysPlayTheirClip()
    {
        Animation animation = null;
        Host.Build(() =>
        {
            var goat = new GameObject("Goat");
            animation = goat.AddComponent<Animation>();
            goat.AddComponent<RunningDifferentAnimationWithSpecificEvents>();
        });
        Do("wait 0.1");
        Assert.True(animation.IsPlaying("RunningAnimation"));
        Do("key W");
        Assert.True(animation.IsPlaying("WalkAnimation"));
        Do("key R");
        Assert.True(animation.IsPlaying("HittingByGoatAnimatino1"));
        Do("key Q");
        Assert.True(animation.IsPlaying("idle"));
    }
}
