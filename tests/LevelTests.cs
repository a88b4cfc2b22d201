/*
 * Plays LEVELn scenes through Program's press, speed and contact helpers and the Host's clock.
 * Each test resets the world and loads a level, usually skipping the intro with a tap. It then
 * presses, swipes, sends keys or meets objects, stepping or waiting so the scripts run. Finally it
 * checks the car's wheel colliders, gear and drive, the dial rotations, GUI textures, active
 * objects, statics and the loaded scene. Statics such as Time.timeScale persist between tests,
 * which is why Dispose restores them.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A LEVELn scene built by the example, played through its input and contacts.</summary>
public class LevelTests : IDisposable
{
	/// <summary>
	/// This is how the camera-view button appears in Host.Drawn. Its presence is the check used
	/// below for whether the driving controls are drawn. The clicks at (150, 750) aim at this rect.
	/// </summary>
	const string CameraButton = "Button 106,16,128,80 camera";

	// A pause leaves time stopped and sound muted for whatever runs next.
	public void Dispose()
	{
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}

	/// <summary>Loads LEVELn; with skip, a tap in the screen's middle ends the intro.</summary>
	static JControlledCar Level(int level = 2, bool skip = true)
	{
		Host.Reset();
		Scenes.RegisterAll();
		// global:: selects the project's Light class rather than UnityEngine.Light. Setting its
		// static lite1 before every load gives each level the same start.
		global::Light.lite1 = false;
		Host.LoadScene("LEVEL" + level);
		if (skip)
			Host.Click(640, 400);
		// The car is found through the object tagged "Player".
		return GameObject.FindWithTag("Player").GetComponent<JControlledCar>();
	}

	/// <summary>Any object of the scene by name, inactive ones too.</summary>
	static GameObject Obj(string name) => Host.Objects.First(o => o.name == name);
	static bool Active(string name) => Obj(name).activeInHierarchy;
	static string Tex(string name) => Obj(name).guiTexture.texture.name;
	static float Z(string name) => Obj(name).transform.position.z;

	/// <summary>
	/// q and -q are the same rotation, so the quaternions are compared by the absolute value of
	/// their dot product. A value near 1 means equal, whatever Euler angles either one would
	/// report.
	/// </summary>
	static void Rot(Transform t, float x, float y)
	{
		Quaternion a = t.localRotation, b = Quaternion.Euler(x, y, 0);
		Assert.True(Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w) > 0.99999f, t.name + " " + a.eulerAngles);
	}

	/// <summary>Holds the accelerator for a few frames.</summary>
	static void Accelerate()
	{
		// A press at x 1150 is the accelerator. The 0.1 s wait runs enough frames for the wheel
		// torque to update.
		Program.Press(1150, 100);
		Host.Wait(0.1f);
	}

	/// <summary>A swipe on the drive/reverse lever, as the example's press, press (drag), release.</summary>
	static void Swipe(float fromX, float toX)
	{
		// Press, a drag press, then release, each followed by its own step, so the lever script
		// sees all three phases. 790 to 740 (leftwards) selects reverse; 770 to 820 selects drive.
		Program.Press(fromX, 100);
		Host.Step();
		Program.Press(toX, 100);
		Host.Step();
		Host.Release();
		Host.Step();
	}

	[Fact]
	public void LevelOneShowsHelpAndATapSkipsTheIntro()
	{
		// With no skip, the intro plays, so the help popup and the delayed controls can be
		// observed.
		Level(1, false);
		Assert.Equal(1, JControlledCar.currentlevel);
		Assert.Equal(new Rect(0, 0, 1280, 800), Obj("skip").guiTexture.pixelInset);
		Host.Wait(1);
		Assert.True(Active("helpPop"));
		Assert.False(Active("controls"));
		Host.Click(640, 100);
		Assert.False(Active("helpPop"));
		Assert.False(Active("skip"));
		Assert.True(Active("controls"));
		Assert.Contains(CameraButton, Host.Drawn);
	}

	[Fact]
	public void ControlsShowAfterSevenSeconds()
	{
		// The controls must still be hidden at 6.9 s and shown by 7.1 s.
		Level(2, false);
		Host.Wait(6.9f);
		Assert.False(Active("controls"));
		Assert.DoesNotContain(CameraButton, Host.Drawn);
		Host.Wait(0.2f);
		Assert.True(Active("controls"));
		Assert.Contains(CameraButton, Host.Drawn);
	}

	[Theory]
	[InlineData("LEVEL7", 7)]
	[InlineData("LEVEL10", 10)]
	public void LevelNumberComesFromTheSceneName(string scene, int level)
	{
		// LEVEL2 is loaded first. The later load then reads the number from the scene name,
		// including the two-digit LEVEL10.
		Level();
		Host.LoadScene(scene);
		Assert.Equal(level, JControlledCar.currentlevel);
	}

	[Fact]
	public void PedalDrivesAndReverseShowsTheRearCamera()
	{
		JControlledCar car = Level();
		Accelerate();
		// With the default Back drive, rear wheel 3 gets the torque and front wheel 0 gets none.
		Assert.True(car.wheels[3].col.motorTorque > 0);
		Assert.Equal(0, car.wheels[0].col.motorTorque);
		Assert.False(Active("Rearcamera"));
		// The accelerator is released before the swipe, so the swipe's presses do not act as the
		// pedal.
		Host.Release();
		Swipe(790, 740);
		Assert.Equal("reverse", Tex("lever"));
		Accelerate();
		Assert.True(car.wheels[3].col.motorTorque < 0);
		Assert.True(Active("Rearcamera"));
		Assert.True(Active("cameraborder"));
		Host.Release();
		Swipe(770, 820);
		Assert.Equal("drive", Tex("lever"));
		Accelerate();
		Assert.True(car.wheels[3].col.motorTorque > 0);
		Assert.False(Active("Rearcamera"));
	}

	// A full-lock drag to the right on the wheel and the axis at -0.5: the platform picks one.
	[Theory]
	[InlineData(true, 30f)]
	[InlineData(false, -15f)]
	public void SteeringFollowsTheWheelOnAndroidAndTheAxisElsewhere(bool android, float angle)
	{
		JControlledCar car = Level();
		if (android)
			Application.platform = RuntimePlatform.Android;
		Host.SetAxis("Horizontal", -0.5f);
		Program.Press(100, 100);
		Host.Step();
		Program.Press(420, 100);
		Host.Wait(0.1f);
		// The axis at -0.5 gives -15, half of a 30-degree lock. On Android the 320-pixel drag
		// gives the full 30 instead.
		Assert.Equal(angle, car.wheels[0].col.steerAngle, 3);
		Assert.Equal(angle, car.wheels[1].col.steerAngle, 3);
		// Only the front wheels, 0 and 1, steer.
		Assert.Equal(0, car.wheels[2].col.steerAngle);
	}

	[Theory]
	[InlineData(false, true, 1, 0, 0)]    // gear 1, forward: gear 0
	[InlineData(true, true, 0, 0, 1)]     // gear 0, reverse: up
	[InlineData(true, true, 2, 300, 3)]   // above shiftUpRPM, reverse: up
	[InlineData(false, true, 2, 300, 2)]  // above shiftUpRPM, forward: stays
	[InlineData(false, false, 3, 0, 2)]   // below shiftDownRPM: down
	[InlineData(false, false, 1, 0, 1)]   // ... but not below gear 1
	public void AutomaticBoxShifts(bool reverse, bool pedal, int gear, float kmh, int expected)
	{
		// Reverse is selected and the pedal held before the gear is forced. Program.Speed then
		// sets the speed, and a single step lets the automatic box act.
		JControlledCar car = Level();
		if (reverse)
			Swipe(790, 740);
		if (pedal)
		{
			Program.Press(1150, 100);
			Host.Step();
		}
		car.CurrentGear = gear;
		Program.Speed(kmh);
		Host.Step();
		Assert.Equal(expected, car.CurrentGear);
	}

	[Fact]
	public void KeysToggleAutomaticAndShift()
	{
		JControlledCar car = Level();
		// "g" switches to manual and then back to automatic; page up and page down shift one gear
		// each.
		Host.Key("g");
		Host.Step();
		Assert.False(car.automatic);
		Host.Key("page up");
		Host.Wait(0.5f);
		Assert.Equal(2, car.CurrentGear);
		Host.Key("page down");
		Host.Step();
		Assert.Equal(1, car.CurrentGear);
		Host.Key("g");
		Host.Step();
		Assert.True(car.automatic);
	}

	// From Back: t gives Front, All, Back; the torque goes to the driven wheels only.
	[Theory]
	[InlineData(1, JWheelType.Front, true, false)]
	[InlineData(2, JWheelType.All, true, true)]
	[InlineData(3, JWheelType.Back, false, true)]
	public void TCyclesTheDrivenWheels(int presses, JWheelType drive, bool front, bool back)
	{
		// Each "t" press gets its own step so that it is read as a separate key press.
		JControlledCar car = Level();
		for (int i = 0; i < presses; i++)
		{
			Host.Key("t");
			Host.Step();
		}
		Assert.Equal(drive, car.wheelDrive);
		Accelerate();
		Assert.Equal(front, car.wheels[0].col.motorTorque > 0);
		Assert.Equal(back, car.wheels[3].col.motorTorque > 0);
	}

	// Manual, gear 2, all-wheel drive, 36 km/h.
	[Fact]
	public void DialsShowGearDriveModeRpmAndSpeed()
	{
		Level();
		// In order: manual, gear 2, then two "t" presses giving Front and then All.
		foreach (string key in new[] { "g", "page up", "t", "t" })
		{
			Host.Key(key);
			Host.Step();
		}
		// 36 km/h; the two-second wait lets the dials settle. The speed dial's 43.2 degrees is 36
		// × 1.2.
		Program.Speed(36);
		Host.Wait(2);
		Rot(Obj("GearDial").transform, -72, 0);
		Rot(Obj("DriveDial").transform, 51, 0);
		Rot(Obj("GearModeDial").transform, 35, 0);
		Rot(Obj("RPMDial").transform, 0, 10 / Mathf.PI * 60 * 2 * 0.0372f);
		Rot(Obj("SpeedDial").transform, 0, 43.2f);
	}

	[Theory]
	[InlineData(1995f, 9.95f, 1.95f, 0f)]   // carries while the wheel below shows 9
	[InlineData(1850f, 8.5f, 1f, 0f)]      // no carry below 9
	[InlineData(-5f, 9.95f, 9.95f, 9.95f)]  // a negative distance wraps
	public void OdometerWheelsCarry(float distance, float first, float second, float third)
	{
		// The first wheel shows distance / 100 mod 10, so 1995 shows 9.95 and 1850 shows 8.5. Each
		// wheel turns -36 degrees per digit. The next wheel carries the fraction only while the
		// one below shows 9: 1995 gives 1.95, but 1850 gives a whole 1. A distance of -5 wraps
		// every wheel to 9.95.
		JControlledCar car = Level();
		car.TotalDistance = distance;
		Host.Step();
		Transform[] dials = Obj("SpeedDial").GetComponent<JDisplaySpeed>().dials;
		Rot(dials[0], -first * 36, 0);
		Rot(dials[1], -second * 36, 0);
		Rot(dials[2], -third * 36, 0);
	}

	// The chase view (3) first; the button's rect is top left.
	[Fact]
	public void CameraButtonCyclesTheViewsAndTheCameraFollows()
	{
		Level();
		Transform cam = Camera.main.transform;
		// Views cycle 3 → 4 → 2 → 3. The three-second wait lets the camera reach each view's
		// position to within 0.01.
		foreach (var (view, at) in new[] { (4, new Vector3(0, 10, -20)), (2, new Vector3(0, 2, 1)), (3, new Vector3(0, 4, -8)) })
		{
			Host.Click(150, 750);
			Assert.Equal(view, JControlledCar.camview);
			Host.Wait(3);
			Assert.True((cam.position - at).magnitude < 0.01f, view + ": " + cam.position);
		}
	}

	[Theory]
	[InlineData("side")]
	[InlineData("roadstrip")]
	[InlineData("rigidbody")]
	public void EachHitStepsTheDamageBarAndTheFourthFails(string what)
	{
		Level();
		Assert.Equal("d1", Tex("damagebar"));
		// Three hits step the damage bar from d1 to d4; the fourth loads the fail scene.
		foreach (string bar in new[] { "d2", "d3", "d4" })
		{
			Program.Meet(what, true);
			Host.Step();
			Assert.Equal(bar, Tex("damagebar"));
		}
		Program.Meet(what, true);
		Host.Step();
		Assert.Equal("LFCASINO", Application.loadedLevelName);
	}

	// Collisions, and the gate trigger with no goods loaded.
	[Theory]
	[InlineData("character1", true)]
	[InlineData("wpcharacter", true)]
	[InlineData("character2", true)]
	[InlineData("obstacle", true)]
	[InlineData("stone1", true)]
	[InlineData("stone2", true)]
	[InlineData("stone3", true)]
	[InlineData("staticbomb", true)]
	[InlineData("GateAtLoad", false)]
	public void HazardsFailTheLevel(string name, bool collide)
	{
		Level();
		// collide chooses between sending a collision and a trigger contact. GateAtLoad is a
		// trigger that fails the level while no goods are loaded.
		Program.Meet(name, collide);
		Host.Step();
		Assert.Equal("LFCASINO", Application.loadedLevelName);
	}

	[Fact]
	public void TrafficAtTheGateFailsNothing()
	{
		Level();
		// The trigger comes from a traffic car's collider, not the player's, so the level must
		// stay loaded.
		Obj("GateAtLoad").SendMessage("OnTriggerEnter", Obj("traffic1").GetComponent<Collider>());
		Host.Step();
		Assert.Equal("LEVEL2", Application.loadedLevelName);
	}

	[Fact]
	public void PassengerPickupLoadsGoodsAndOpensTheGates()
	{
		JControlledCar car = Level();
		float crowd = Z("crowd");
		// The gate entry alone neither moves the crowd nor changes gate1's z scale, which is 1
		// after two seconds.
		Program.Meet("gatecolliderentry", true);
		Host.Wait(2);
		Assert.Equal(1, Obj("gate1").transform.localScale.z);
		Assert.Equal(crowd, Z("crowd"));
		// The checkpoint freezes the car and hides the controls while the passengers walk over.
		Program.Meet("checkfront1", false);
		Host.Step();
		Assert.Equal(RigidbodyConstraints.FreezeAll, car.rigidbody.constraints);
		Assert.False(Active("controls"));
		Assert.DoesNotContain(CameraButton, Host.Drawn);
		// At 11.8 s the crowd has moved and dest1crowd is set, but the goods are not yet shown.
		// They and the controls appear within the next 0.3 s, when the car is also unfrozen.
		Host.Wait(11.8f);
		Assert.True(Z("crowd") < crowd && moveto.dest1crowd);
		Assert.False(Active("Goods"));
		Host.Wait(0.3f);
		Assert.True(Active("Goods"));
		Assert.True(Active("controls"));
		Assert.Equal(RigidbodyConstraints.None, car.rigidbody.constraints);
		// Once the goods are loaded, the gate trigger no longer fails the level. Passing the entry
		// and exit colliders sets the z scale of all four gates to 0.
		Program.Meet("GateAtLoad", false);
		Program.Meet("gatecolliderentry", true);
		Program.Meet("gatecolliderexit", true);
		Host.Wait(2);
		Assert.Equal("LEVEL2", Application.loadedLevelName);
		foreach (string gate in new[] { "gate1", "gate2", "PrisonGateExit1", "PrisonGateExit2" })
			Assert.Equal(0, Obj(gate).transform.localScale.z);
	}

	// A fail during the pickup leaves passcamera set; the next level must clear it.
	[Fact]
	public void CameraFollowsInTheLevelAfterAFailDuringThePickup()
	{
		// The fail happens while the pickup freeze is active. The next LEVEL2 is then skipped, and
		// one camera click must still bring the camera to view 4's position.
		Level();
		Program.Meet("checkfront1", false);
		Host.Step();
		Program.Meet("character1", true);
		Host.Step();
		Host.LoadScene("LEVEL2");
		Host.Click(640, 400);
		Host.Click(150, 750);
		Host.Wait(3);
		Assert.True((Camera.main.transform.position - new Vector3(0, 10, -20)).magnitude < 0.01f);
	}

	[Fact]
	public void TriggersStartTrafficObstacleBoardAndBombs()
	{
		Level();
		Program.Meet("bus2trig", false);
		Host.Wait(1);
		// bus2trig leaves traffic1 at x 8 and moves traffic2 below 8. The crossing car stays at -5
		// until MoveCarTrigger.
		Assert.Equal(8, Obj("traffic1").transform.position.x);
		Assert.True(Obj("traffic2").transform.position.x < 8);
		Assert.Equal(-5, Obj("crossing").transform.position.x);
		Program.Meet("MoveCarTrigger", false);
		Host.Wait(1);
		Assert.True(Obj("crossing").transform.position.x > -5);
		Assert.False(Active("Board"));
		Program.Meet("Wayshow", false);
		// No step is needed: the Board is shown within the contact itself.
		Assert.True(Active("Board"));
		Program.Meet("bombtrigger", false);
		Host.Step();
		Assert.True(Obj("bomb").rigidbody.useGravity);
		// Each bomb trigger enables gravity only on its own bomb.
		Assert.False(Obj("bomb3").rigidbody.useGravity);
		Program.Meet("bombtrigger2", false);
		Host.Step();
		Assert.True(Obj("bomb3").rigidbody.useGravity);
		Program.Meet("bomb", true);
		// Touching the bomb creates exactly one explosion copy and deactivates the bomb.
		Assert.Single(Host.Objects, o => o.name == "Explosion(Clone)");
		Assert.False(Active("bomb"));
	}

	[Theory]
	[InlineData("bus1trig", "startnow1")]
	[InlineData("bus2trig", "startnow2")]
	[InlineData("bus3trig", "startnow3")]
	[InlineData("bus4trig", "startnow4")]
	[InlineData("stonetrigger1", "stonefollow1")]
	[InlineData("stonetrigger2", "stonefollow2")]
	[InlineData("stonetrigger3", "stonefollow3")]
	[InlineData("bombtrigger3", "bombfollow3")]
	[InlineData("bombtrigger4", "bombfollow4")]
	[InlineData("camchange", "iscamerachange")]
	[InlineData("camchange1", "temp")]
	public void TriggerSetsItsFlagAndSwitchesOff(string trigger, string flag)
	{
		Level();
		// The flag is looked up by name as a public static field, first on JControlledCar and then
		// on moveCarNow. GetValue(null) reads the static value.
		var field = typeof(JControlledCar).GetField(flag) ?? typeof(moveCarNow).GetField(flag);
		Assert.False((bool)field.GetValue(null));
		Program.Meet(trigger, false);
		Assert.True((bool)field.GetValue(null));
		// The trigger deactivates itself, and loading another level clears the flag again.
		Assert.False(Active(trigger));
		Host.LoadScene("LEVEL3");
		Assert.False((bool)field.GetValue(null));
	}

	[Theory]
	[InlineData(2, "LEVELUPCASINO", "00:04")]
	[InlineData(10, "GameWinPageee", "")]
	public void FinalCheckpointCompletesTheLevel(int level, string scene, string time)
	{
		Level(level);
		// The checkpoint loads the next scene after 0.9–1.1 s. The 3 s wait plus those waits makes
		// about four seconds of play, saved as "00:04" after level 2. The last level, 10, goes to
		// the win page and saves no time.
		Host.Wait(3);
		Program.Meet("checkfrontfinal", false);
		Host.Wait(0.9f);
		Assert.Equal("LEVEL" + level, Application.loadedLevelName);
		Host.Wait(0.2f);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(time, PlayerPrefs.GetString("Time"));
	}

	[Fact]
	public void PauseShowsThePauseScreenStopsTimeAndMutes()
	{
		Level();
		// The click at (1248, 695) hits the pause button.
		Host.Click(1248, 695);
		Assert.True(Active("pausescreen"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.DoesNotContain(CameraButton, Host.Drawn);
	}

	[Fact]
	public void RPutsTheCarBackOnItsWheels()
	{
		JControlledCar car = Level();
		car.transform.localRotation = Quaternion.Euler(20, 45, 180);
		car.transform.localPosition = new Vector3(1, 2, 3);
		car.rigidbody.velocity = new Vector3(1, 1, 1);
		Host.Key("r");
		Host.Step();
		// The x and z tilt are cleared and the 45-degree heading is kept. The car is lifted by 1
		// in y and its velocity is zeroed.
		Rot(car.transform, 0, 45);
		Assert.True(car.transform.localPosition == new Vector3(1, 3, 3));
		Assert.True(car.rigidbody.velocity == Vector3.zero);
	}

	[Fact]
	public void TorchButtonSwitchesTheProjectorAndIcon()
	{
		Level();
		Assert.False(Active("Blob Light Projector"));
		// Each click at (1248, 575) toggles the projector and swaps the torch icon.
		Host.Click(1248, 575);
		Assert.True(Active("Blob Light Projector"));
		Assert.Equal("TorchOn", Tex("Torch"));
		Host.Click(1248, 575);
		Assert.False(Active("Blob Light Projector"));
		Assert.Equal("TorchOff", Tex("Torch"));
	}
}
