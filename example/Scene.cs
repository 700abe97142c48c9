// The example: builds the scripts' scene as the Unity editor would hold it and plays its frames.
using UnityEngine;

public class Scene
{
    /// <summary>
    /// Only the eight objects other than bone are handed to Engine.Step. Bone has no script and
    /// hangs under hero. The gate, hard, soft, rigid and soft tank objects made below are never
    /// stepped.
    /// </summary>
    public GameObject hero = new("hero"), bone = new("bone"), door = new("door"), feather = new("feather"),
        zone = new("zone"), tank = new("tank"), toggle = new("toggle"), car = new("car"), ball = new("ball");

    /// <summary>
    /// The constructor only wires components and fields. Awake and Start run on the first Step, so
    /// every field a Start reads, such as GasTankManager's soft_tank, must be set here.
    /// </summary>
    public Scene()
    {
        hero.AddComponent<CharacterController>();
        hero.AddComponent<Animator>();
        var walker = hero.AddComponent<MovementManagerC>();
        walker.motion_speed = 4;
        walker.rot_speed = 2;
        var ragdoll = hero.AddComponent<RagdollSwitcher>();
        bone.transform.SetParent(hero.transform);
        ragdoll.kick_point = bone.AddComponent<Rigidbody>();
        ragdoll.kick = new(0, 50, 0);
        var doorman = door.AddComponent<Doorman>();
        doorman.welcome_speed_factor = 2;
        doorman.gate_left = new GameObject("gate left").transform;
        doorman.gate_right = new GameObject("gate right").transform;
        doorman.entry_light = new[] { door.AddComponent<Light>(), door.AddComponent<Light>() };
        // GasTankManager.RigidToSoftSwap reads the tank's rigidbody and collider, and Run passes
        // feather's and tank's colliders as trigger arguments, so both objects need these.
        foreach (var g in new[] { feather, tank }) { g.AddComponent<Rigidbody>(); g.AddComponent<Collider>(); }
        var feathers = feather.AddComponent<FeatherManager>();
        feathers.hard_feather = new("hard feather");
        feathers.soft_feather = new("soft feather");
        zone.AddComponent<ZoneSwapper>();
        var tanks = tank.AddComponent<GasTankManager>();
        tanks.rigid_tank = new("rigid tank");
        tanks.soft_tank = new("soft tank");
        toggle.AddComponent<TankToggle>();
        var driver = car.AddComponent<MovementManagerA>();
        driver.motion_speed = 3;
        driver.rot_speed = 45;
        ball.AddComponent<Rigidbody>();
        var roller = ball.AddComponent<MovementManagerB>();
        roller.motion_speed = 10;
        roller.rot_speed = 5;
    }

    public void Play(int frames)
    {
        for (int i = 0; i < frames; i++) Engine.Step(0.1f, hero, door, feather, zone, tank, toggle, car, ball);
    }

    public static Scene Run()
    {
        var scene = new Scene();
        // One frame runs first so every Start has run before the triggers; otherwise
        // GasTankManager.Start, which hides soft_tank, would run later in the same Play.
        scene.Play(1);
        Input.axes["Vertical"] = 1;
        Input.axes["Horizontal"] = 0.5f;
        // Reaches OnTriggerEnter on each script of the door. hero.collider is hero's
        // CharacterController, found as a Collider.
        scene.door.SendMessage("OnTriggerEnter", scene.hero.collider);
        scene.zone.SendMessage("OnTriggerEnter", scene.feather.collider);
        scene.toggle.SendMessage("OnTriggerEnter", scene.tank.collider);
        scene.Play(10);
        // Step clears keysDown after each frame, so Space counts as pressed for this one frame
        // only.
        Input.keysDown.Add(KeyCode.Space);
        scene.Play(1);
        // Input is static, so axes left set would drive the next scene too.
        Input.axes.Clear();
        return scene;
    }

    static void Main()
    {
        var s = Run();
        Vector3 car = s.car.transform.localPosition, hero = s.hero.transform.localPosition;
        Console.WriteLine($"car to ({car.x:0.00}, {car.z:0.00}), hero to ({hero.x:0.00}, {hero.z:0.00}), " +
            $"ball speed {s.ball.rigidbody.velocity.z:0.0}, gate left at {s.door.GetComponent<Doorman>().gate_left.localPosition.x:0.00}");
        Console.WriteLine($"soft feather shows: {s.feather.GetComponent<FeatherManager>().soft_feather.activeSelf}, " +
            $"soft tank shows: {s.tank.GetComponent<GasTankManager>().soft_tank.activeSelf}, ragdoll on: {!s.bone.rigidbody.isKinematic}");
    }
}
