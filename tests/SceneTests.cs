/*
 * Builds the example scene, feeds it axes, keys and trigger messages, plays frames, then checks
 * positions, velocities and active flags. Most tests start from Scene.Run; the rest build a fresh
 * Scene with their own input.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so this clears static axes left by an earlier
    /// test.
    /// </summary>
    public SceneTests() => Input.axes.Clear();

    [Fact]
    public void HeroOpensAndClosesGates()
    {
        var s = Scene.Run();
        var gate = s.door.GetComponent<Doorman>().gate_left;
        Assert.True(gate.localPosition.x > 0.7f);
        s.door.SendMessage("OnTriggerExit", s.hero.collider);
        s.Play(10);
        Assert.True(gate.localPosition.x < 0.2f);
    }

    [Fact] public void FeatherInZoneTurnsSoft() => Assert.True(Scene.Run().feather.GetComponent<FeatherManager>().soft_feather.activeSelf);

    [Fact] public void TankInToggleTurnsSoft() => Assert.True(Scene.Run().tank.GetComponent<GasTankManager>().soft_tank.activeSelf);

    [Fact]
    public void AxesDriveCarBallAndHero()
    {
        var s = Scene.Run();
        Assert.True(s.car.transform.localPosition.z > 0 && s.hero.transform.localPosition.z > 0);
        Assert.Equal(10, s.ball.rigidbody.velocity.z, 3);
        Assert.Equal(1, s.hero.GetComponent<Animator>().GetFloat("Translation"));
    }

    /// <summary>
    /// 5 equals the kick's 50 on y times the 0.1 s frame, the stub's AddForce rule for one push.
    /// </summary>
    [Fact] public void SpaceKicksRagdoll() => Assert.Equal(5, Scene.Run().bone.rigidbody.velocity.y, 3);

    [Fact]
    public void TriggersIgnoreOthers()
    {
        var s = new Scene();
        s.Play(1);
        s.door.SendMessage("OnTriggerEnter", s.tank.collider);
        s.zone.SendMessage("OnTriggerEnter", s.tank.collider);
        s.toggle.SendMessage("OnTriggerEnter", s.feather.collider);
        s.Play(10);
        // Transform positions start at zero, so 0 means the gate never moved.
        Assert.Equal(0, s.door.GetComponent<Doorman>().gate_left.localPosition.x);
    }

    [Fact]
    public void FallingHeroIsNotSteered()
    {
        var s = new Scene();
        // Above y 0, the stub's CharacterController.Move leaves isGrounded false.
        s.hero.transform.localPosition = new(0, 5, 0);
        Input.axes["Vertical"] = 1;
        s.Play(2);
        Assert.True(s.hero.transform.localPosition.y < 5 && s.hero.transform.localPosition.z == 0);
    }

    [Fact]
    public void SecondSpaceGetsHeroUp()
    {
        var s = new Scene();
        // Space is added before each frame because Step clears keysDown, giving two separate
        // presses.
        for (int i = 0; i < 2; i++) { Input.keysDown.Add(KeyCode.Space); s.Play(1); }
        Assert.True(s.bone.rigidbody.isKinematic && s.hero.GetComponent<MovementManagerC>().enabled);
    }
}
