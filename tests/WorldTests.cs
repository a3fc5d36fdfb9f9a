/*
 * Covers world scripts outside the match flow: the chase camera, patrolling and diving enemies,
 * objects that copy another's position, and contact scripts that set GlobalScripts flags. Each
 * test builds its objects by hand, fills their references with Host.Fill, and drives them with
 * frames or with SendMessage calls for contacts.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class WorldTests : GameTest
{
    /// <summary>Float damping stops a few millionths short of its goal, as it does in the engine.</summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }

    [Fact]
    public void ChaseCameraKeepsBehindAndAboveItsTargetAndSwitchesPresets()
    {
        GameObject target = new GameObject("Target");
        target.transform.position = new Vector3(5, 2, 5);
        SmoothFollow follow = new GameObject("Camera").AddComponent<SmoothFollow>();
        Host.Fill(follow);
        follow.SetTargets(target.transform);
        Host.Seconds(10f);
        // Target (5, 2, 5) settles the camera 10 behind and 5 above, at (5, 7, -5). The downward
        // pitch is atan(5 / 10), about 26.57 degrees.
        Near(new Vector3(5, 7, -5), follow.transform.position);
        Assert.Equal(26.57, follow.transform.eulerAngles.x, 2);

        follow.target3 = target.transform;
        // SetTar2 follows target3 at 5 behind and 2 above and turns with it. After a 90-degree
        // yaw, behind means -x, so (5, 2, 5) gives (0, 4, 5).
        follow.SetTar2();
        target.transform.eulerAngles = new Vector3(0, 90, 0);
        Host.Seconds(10f);
        Near(new Vector3(0, 4, 5), follow.transform.position);
        Assert.Equal(90, follow.transform.eulerAngles.y, 3);

        // The presets swap the target or the settings: SetTar3 and SetTar4 set distance 3 and 5,
        // and ChangeTarget sets 1 behind and 1.5 up.
        follow.SetTar();
        Assert.Same(follow.target2, follow.target);
        Assert.Equal(0, follow.rotationDamping);
        follow.SetTar5();
        Assert.Same(follow.target4, follow.target);
        follow.SetTar3();
        Assert.Equal(3f, follow.distance);
        follow.SetTar4();
        Assert.Equal(5f, follow.distance);
        follow.ChangeTarget();
        Assert.Equal(1f, follow.distance);
        Assert.Equal(1.5f, follow.height);
    }

    [Fact]
    public void EnemiesPatrolSinkAndRiseAndAreTagged()
    {
        InitLevel4 level = new GameObject("Level4").AddComponent<InitLevel4>();
        level.enemys = new GameObject[2];
        level.njg = new NJGMapItem[2];
        Host.Fill(level);
        // The map items start disabled so the frames show InitLevel4 enabling them as well as
        // tagging each enemy.
        foreach (NJGMapItem item in level.njg) item.enabled = false;

        DogFight patrol = new GameObject("Enemy").AddComponent<DogFight>();
        Host.Fill(patrol);
        // The patrol runs between z = -2 and z = 2 and flips lok on each arrival. Calling moveFun
        // by hand while the component is disabled repeats the same legs.
        Vector3 fst = patrol.fst.transform.position = new Vector3(0, 0, -2), snd = patrol.snd.transform.position = new Vector3(0, 0, 2);
        patrol.speed = 10f;
        Host.Frame(10);
        Assert.All(level.enemys, enemy => Assert.Equal("Enemy", enemy.tag));
        Assert.All(level.njg, item => Assert.True(item.enabled));
        Assert.Equal(fst, patrol.transform.position);
        Assert.True(patrol.lok);
        Host.Frame(20);
        Assert.Equal(snd, patrol.transform.position);
        Assert.False(patrol.lok);
        patrol.enabled = false;
        for (int i = 0; i < 20; i++) patrol.moveFun();
        Assert.Equal(fst, patrol.transform.position);
        Assert.True(patrol.lok);
        for (int i = 0; i < 20; i++) patrol.moveFun();
        Assert.Equal(snd, patrol.transform.position);
        Assert.False(patrol.lok);

        jamsuhamGo boat = new GameObject("Boat").AddComponent<jamsuhamGo>();
        Host.Fill(boat);
        Collider hull = boat.jamsuDo.AddComponent<BoxCollider>();
        // By 2 seconds the hull sinks below -19 with its collider, canon and splash off. By 8
        // seconds it has surfaced with all three back, and by 12.5 seconds the collider is off
        // again.
        boat.jamDown = true;
        Host.Seconds(2f);
        Assert.False(hull.enabled);
        Assert.False(boat.canon.activeSelf || boat.waterSplash.activeSelf);
        Assert.True(boat.jamsuDo.transform.localPosition.y < -19f);
        Host.Seconds(6f);
        Assert.True(hull.enabled);
        Assert.True(boat.canon.activeSelf && boat.waterSplash.activeSelf);
        Assert.True(boat.jamsuDo.transform.localPosition.y > -1f);
        Host.Seconds(4.5f);
        Assert.False(hull.enabled);
    }

    [Fact]
    public void FollowersTrackTheirTargets()
    {
        SkyDompos sky = Host.Fill(new GameObject("Sky").AddComponent<SkyDompos>());
        sky.Cmapos.position = new Vector3(1, 2, 3);
        campos view = Host.Fill(new GameObject("View").AddComponent<campos>());
        view.transform.position = new Vector3(4, 5, 6);
        ruler scale = new GameObject("Ruler").AddComponent<ruler>();
        GameObject eye = new GameObject("Eye");
        eye.AddComponent<Camera>().enabled = false;
        eye.AddComponent<AudioListener>().enabled = false;
        eye.AddComponent<audioacces>();
        // ruler_rot_Z of 11 puts the ruler at y 560, and 0 puts it at 580.
        GlobalScripts.ruler_rot_Z = 11;
        Host.Frame();
        Assert.Equal(new Vector3(1, 2, 3), sky.transform.position);
        // campos places the water marker at the view's x and z, with y 0.
        Assert.Equal(new Vector3(4, 0, 6), view.tarwater.transform.position);
        Assert.Equal(560f, scale.transform.localPosition.y);
        Assert.True(eye.camera.enabled);
        Assert.True(eye.GetComponent<AudioListener>().enabled);
        GlobalScripts.ruler_rot_Z = 0;
        Host.Frame();
        Assert.Equal(580f, scale.transform.localPosition.y);
    }

    [Fact]
    public void WorldTriggersSetTheirFlags()
    {
        StringWriter log = new StringWriter();
        Host.log = log;
        GameObject player = new GameObject("Player") { tag = "Player" };
        Collider body = player.AddComponent<BoxCollider>();
        OtherScripts other = new GameObject("Other").AddComponent<OtherScripts>();
        GameObject ground = new GameObject("Ground");
        ground.AddComponent<groundtrigger>();
        GameObject bomb = new GameObject("Bomb");
        bomb.AddComponent<hitcollision>();
        GameObject pad = new GameObject("Pad");
        pad.AddComponent<landsc>();
        GameObject ring = new GameObject("Ring");
        ring.AddComponent<ringTonGua>();
        startlandHit start = Host.Fill(new GameObject("Start").AddComponent<startlandHit>());
        start.Tag = new[] { "Scene", "Player" };
        weelquickOpen wheels = new GameObject("Wheels").AddComponent<weelquickOpen>();
        GameObject wheel = new GameObject("Wheel");
        wheel.AddComponent<wheelcll>();
        // ussflag is cleared on the first frame, so the pad trigger below has to set it again.
        GlobalScripts.ussflag = true;
        GlobalScripts.weelOpenflag = true;
        Host.Frame();
        Assert.False(GlobalScripts.ussflag);

        // groundtrigger holds 1 while the body is inside and 0 after it leaves.
        ground.SendMessage("OnTriggerEnter", body);
        Assert.Equal(1f, groundtrigger.triggered);
        ground.SendMessage("OnTriggerExit", body);
        Assert.Equal(0f, groundtrigger.triggered);
        bomb.SendMessage("OnCollisionEnter", new Collision(new GameObject("Rock") { tag = "Scene" }));
        Assert.True(GlobalScripts.timebombflag);
        pad.SendMessage("OnTriggerEnter", body);
        Assert.True(GlobalScripts.ussflag);
        ring.SendMessage("OnTriggerEnter", body);
        Assert.True(other.ringTonguaFlag);
        Assert.False(ring.activeSelf);
        // startlandHit reacts only to tags in its Tag list: the untagged box leaves particle time
        // at 0, while the player sets it to 1.
        start.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Box")));
        Assert.Equal(0f, start.patcl.time);
        start.gameObject.SendMessage("OnCollisionEnter", new Collision(player));
        Assert.Equal(1f, start.patcl.time);
        wheels.gameObject.SendMessage("OnTriggerExit", body);
        // Leaving the wheel trigger clears the global flag and both of weelquickOpen's own flags.
        Assert.False(GlobalScripts.weelOpenflag || wheels.weel_landing_anable_flag || wheels.ff);
        wheel.SendMessage("OnCollisionEnter", new Collision(new GameObject("FrontWheel") { tag = "wheel" }));
        Assert.Contains("wheelFrontWheel", log.ToString());
    }

    [Fact]
    public void JoystickCrossfadesTheRiderAndLetsGoWhenDisabled()
    {
        JoystickEvent events = Host.Fill(new GameObject("Joystick").AddComponent<JoystickEvent>());
        Animation rider = events.selectPizzaBoy.gameObject.AddComponent<Animation>();
        // Only Joystick1 drives the rider: a move crossfades to "Take 001" and release to "Take
        // 0010". Joystick2 and moves while the object is inactive change nothing.
        EasyJoystick.Move("Joystick2", new Vector2(0, 1));
        Assert.Null(rider.crossFadedTo);
        EasyJoystick.Move("Joystick1", new Vector2(0, 0.3f));
        Assert.Equal("Take 001", rider.crossFadedTo);
        EasyJoystick.Release("Joystick1");
        Assert.Equal("Take 0010", rider.crossFadedTo);
        events.gameObject.SetActive(false);
        EasyJoystick.Move("Joystick1", new Vector2(0, 1));
        Assert.Equal("Take 0010", rider.crossFadedTo);
    }
}
