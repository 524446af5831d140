/*
 * Exercises single scripts in isolation. Each test adds one or a few components and steps the
 * engine in frames of 1/60 s. It then calls button methods or sends trigger contacts directly and
 * asserts which objects, images, buttons and lifter settings are on. A timing is bounded by two
 * steps: a change absent after the first step but present after the second happens between the two
 * running totals. Trigger tests first touch a zone with the wrong tag and check that nothing
 * changes, then touch it with the right one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ComponentTests
{
	/// <summary>
	/// controlScript follows the shared RCC setting, set here to SteeringWheel before the first
	/// frame, and each ShowControl flips that setting together with the matching panel. Control
	/// alternates its two panels on its own. ControlCode's Skip hides the story, shows the race HUD
	/// and frees the lifter.
	/// </summary>
	[Fact]
	public void ControlPanelsOpenAsSetAndCycle()
	{
		Make.Fresh();
		RCC_Settings.Instance.mobileController = RCC_Settings.MobileController.SteeringWheel;
		var setting = Make.Wire(Make.Add<controlScript>());
		var control = Make.Wire(Make.Add<Control>());
		var code = Make.Wire(Make.Add<ControlCode>(), g => g.AddComponent<Image>());
		Make.Lifter(code.Lifter, false);
		Engine.Step(0.05f);
		Assert.True(setting.Steering1.activeSelf);
		Assert.False(setting.Till1.activeSelf);
		setting.ShowControl();
		Assert.Equal(RCC_Settings.MobileController.TouchScreen, RCC_Settings.Instance.mobileController);
		Assert.True(setting.Till1.activeSelf);
		setting.ShowControl();
		Assert.Equal(RCC_Settings.MobileController.SteeringWheel, RCC_Settings.Instance.mobileController);
		Assert.True(setting.Steering1.activeSelf);

		control.ShowControl();
		Assert.True(control.Steering1.activeSelf);
		Assert.False(control.Till1.activeSelf);
		control.ShowControl();
		Assert.False(control.Steering1.activeSelf);
		Assert.True(control.Till1.activeSelf);

		Assert.True(code.StoryPannel.activeSelf);
		Assert.False(code.Race.activeSelf || code.Race.GetComponent<Image>().enabled || code.TimeShow.activeSelf);
		code.Skip();
		Assert.False(code.StoryPannel.activeSelf);
		Assert.True(code.Race.activeSelf && code.Race.GetComponent<Image>().enabled && code.TimeShow.activeSelf);
		Assert.True(code.Lifter.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.False(code.Lifter.GetComponent<Rigidbody>().isKinematic);
		// ShowControl cycles through Till1, Keys1 and Steering1. The comparison checks that
		// exactly the expected one of the three is on after each call.
		foreach (var shown in new[] { code.Till1, code.Keys1, code.Steering1 })
		{
			code.ShowControl();
			Assert.Equal(new[] { shown == code.Steering1, shown == code.Till1, shown == code.Keys1 },
				new[] { code.Steering1.activeSelf, code.Till1.activeSelf, code.Keys1.activeSelf });
		}
	}

	/// <summary>
	/// The running totals are 1.05, 3.55 and 6.55 s, that is 63, 213 and 393 frames. The control
	/// hint is up by 1.05 s, and the hand and press hints appear between 1.05 and 3.55 s. Between
	/// 3.55 and 6.55 s every hint is gone, the HUD is shown and the cameras have switched.
	/// </summary>
	[Fact]
	public void TutorialHintsRunOnTheirTimersThenHandOverToTheHud()
	{
		Make.Fresh();
		var help = Make.Wire(Make.Add<helpCode>(), g => { g.AddComponent<Image>().enabled = false; g.SetActive(false); });
		var traffic = help.Lifter.AddComponent<Traffic>();
		// Traffic starts disabled, so finding it enabled at the end shows the handover switched it
		// on.
		traffic.enabled = false;
		help.StartingCam.SetActive(true);
		Engine.Step(1.05f);
		Assert.True(help.control.activeSelf);
		Assert.False(help.Hand.activeSelf);
		Engine.Step(2.5f);
		Assert.True(help.Hand.activeSelf && help.press.activeSelf);
		Engine.Step(3f);
		Assert.False(help.Hand.activeSelf || help.press.activeSelf || help.control.activeSelf);
		Assert.True(traffic.enabled);
		Assert.True(help.Gas.activeSelf && help.Gas.GetComponent<Image>().enabled && help.Pause.activeSelf);
		Assert.False(help.StartingCam.activeSelf);
		Assert.True(help.StartingCam2.activeSelf);
	}

	[Fact]
	public void DescriptionPlayHidesThePanelAndStartsTheLevelAfterItsAnimation()
	{
		Make.Fresh();
		var description = Make.Wire(Make.Add<Level1DecriptionLevel>(), g => g.AddComponent<Image>());
		description.P.AddComponent<Animation>();
		Make.Lifter(description.Lifter, false);
		description.GameTime.SetActive(false);
		description.Play();
		Assert.True(description.P.GetComponent<Animation>().IsPlaying("PannelDescriptionOff"));
		// The steps are 66 frames and then 9 more. The panel is still up at 1.1 s and gone by 1.25
		// s, by which time the timer object is shown and the lifter is freed.
		Engine.Step(1.1f);
		Assert.True(description.DescriptionLevel.activeSelf);
		Engine.Step(0.15f);
		Assert.False(description.DescriptionLevel.activeSelf);
		Assert.True(description.GameTime.activeSelf);
		Assert.True(description.Lifter.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.False(description.Lifter.GetComponent<Rigidbody>().isKinematic);
	}

	/// <summary>
	/// LevelComplete2 reacts to the Carry tag and LevelCompleteE1 to Player. Each then at once
	/// hides the gas button, shows the black panel and freezes the lifter, and the box also turns
	/// its own collider off. The complete panels follow within 3.05 s.
	/// </summary>
	[Fact]
	public void OlderCompleteZonesFreezeTheLifterThenShowTheCompletePanel()
	{
		Make.Fresh();
		Collider player = Make.Body("Player"), cargo = Make.Body("Carry");
		var box = Make.Wire(Make.Add<LevelComplete2>(), g => { g.AddComponent<Image>(); g.SetActive(g.name != "LevelComplete" && g.name != "BlackPannel"); });
		box.gameObject.AddComponent<AudioSource>();
		var boxCollider = box.gameObject.AddComponent<BoxCollider>();
		Make.Lifter(box.Lifter, true);
		var zone = Make.Wire(Make.Add<LevelCompleteE1>(), g => { g.AddComponent<Image>(); g.SetActive(g.name != "LevelComplete"); });
		Make.Lifter(zone.Lifter, true);
		Make.Touch(box, player);
		Make.Touch(zone, cargo);
		Assert.True(box.Lifter.GetComponent<RCC_CarControllerV3>().enabled && zone.Gas.activeSelf);

		Make.Touch(box, cargo);
		Make.Touch(zone, player);
		foreach (var (gas, black, lifter) in new[] { (box.Gas, box.BlackPannel, box.Lifter), (zone.Gas, zone.BlackPannel, zone.Lifter) })
		{
			Assert.False(gas.activeSelf || gas.GetComponent<Image>().enabled);
			Assert.True(black.activeSelf);
			Assert.False(lifter.GetComponent<RCC_CarControllerV3>().enabled);
			Assert.True(lifter.GetComponent<Rigidbody>().isKinematic);
		}
		Assert.False(boxCollider.enabled);
		Engine.Step(3.05f);
		Assert.True(box.LevelComplete.activeSelf && zone.LevelComplete.activeSelf);
		Assert.False(box.BlackPannel.activeSelf || box.Level.activeSelf || zone.BlackPannel.activeSelf);

		// LevelCompleteLevel1 treats the two tags differently. Cargo shows its Time object. The
		// player hides it and freezes the lifter, which stays visible until it is hidden within
		// 2.05 s as the complete panel appears.
		var first = Make.Wire(Make.Add<LevelCompleteLevel1>());
		first.LevelCompletePannel.SetActive(false);
		Make.Lifter(first.Liffter, true);
		Make.Touch(first, cargo);
		Assert.True(first.Time.activeSelf);
		Make.Touch(first, player);
		Assert.False(first.Time.activeSelf || first.Liffter.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.True(first.Liffter.GetComponent<Rigidbody>().isKinematic && first.Liffter.activeSelf);
		Engine.Step(2.05f);
		Assert.False(first.Liffter.activeSelf);
		Assert.True(first.LevelCompletePannel.activeSelf);
	}

	[Fact]
	public void OlderFailZonesShowFireAtOnceAndThePanelASecondLaterAndTheirButtonsLeave()
	{
		Make.Fresh("Levels");
		var drop = Make.Wire(Make.Add<CarDropGameOver>(), g => g.SetActive(false));
		var crash = Make.Wire(Make.Add<GameOverTrafficCode>(), g => g.SetActive(g.name == "Lifter"));
		Make.Touch(drop, Make.Body("Player"));
		Make.Touch(crash, Make.Body("Traffic"));
		Assert.False(drop.fire.activeSelf || crash.Fire.activeSelf);
		// CarDropGameOver fires on CarUP and GameOverTrafficCode on Player. The fire shows at
		// once, while the panels appear only after the 1.05 s step, when the crash also hides the
		// lifter.
		Make.Touch(drop, Make.Body("CarUP"));
		Make.Touch(crash, Make.Body("Player"));
		Assert.True(drop.fire.activeSelf && crash.Fire.activeSelf);
		Assert.False(drop.GameOver.activeSelf || crash.GameOverPannel.activeSelf);
		Engine.Step(1.05f);
		Assert.True(drop.GameOver.activeSelf && crash.GameOverPannel.activeSelf);
		Assert.False(crash.Lifter.activeSelf);

		// CONTINUE sets Restart to 1 and leaves Levels as the active scene. GameOverCode.Restart
		// then clears Restart, sets Map to 1, and its component tests false afterwards.
		Make.Add<LevelCompleteCode>().CONTINUE();
		Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
		Assert.Equal("Levels", SceneManager.GetActiveScene().name);
		var over = Make.Wire(Make.Add<GameOverCode>());
		Engine.Step(0.05f);
		over.Restart();
		Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
		Assert.Equal(1, PlayerPrefs.GetInt("Map"));
		Assert.False(over);
		over = Make.Wire(Make.Add<GameOverCode>());
		Engine.Step(0.05f);
		over.Main();
		Assert.Equal("LoadingAnim", SceneManager.GetActiveScene().name);

		// With Restart at 1, RESTART clears it. RESTART, Main and Home each end in the LoadingAnim
		// scene.
		PlayerPrefs.SetInt("Restart", 1);
		var done = Make.Add<LevelCompleteCode>();
		done.RESTART();
		Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
		Assert.False(done);
		Assert.Equal("LoadingAnim", SceneManager.GetActiveScene().name);
		SceneManager.LoadScene("Levels");
		Make.Add<LevelCompleteCode>().Home();
		Assert.Equal("LoadingAnim", SceneManager.GetActiveScene().name);
	}

	/// <summary>
	/// BagParentChild and CarPickCode react to Player, and FalseOnTrigger reacts to Carry. After
	/// the wrong-tag contacts and 2.1 s, every marker is still up.
	/// </summary>
	[Fact]
	public void PickupMarkersReactToTheirOwnTagOnly()
	{
		Make.Fresh();
		var bag = Make.Wire(Make.Add<BagParentChild>());
		var pick = Make.Wire(Make.Add<CarPickCode>(), g => g.SetActive(g.name == "PointCarPick"));
		var drop = Make.Wire(Make.Add<FalseOnTrigger>());
		Collider player = Make.Body("Player"), cargo = Make.Body("Carry");
		Make.Touch(bag, cargo);
		Make.Touch(pick, cargo);
		Make.Touch(drop, player);
		Engine.Step(2.1f);
		Assert.True(bag.PickArrow.activeSelf && pick.PointCarPick.activeSelf && drop.T1.activeSelf);

		Make.Touch(bag, player);
		Make.Touch(pick, player);
		Make.Touch(drop, cargo);
		Assert.False(bag.PickArrow.activeSelf || pick.PointCarPick.activeSelf);
		Assert.True(pick.PointFinish.activeSelf);
		// The steps are 114 frames and then 9. T1 is still up 1.9 s after the contact and hidden
		// by 2.05 s.
		Engine.Step(1.9f);
		Assert.True(drop.T1.activeSelf);
		Engine.Step(0.15f);
		Assert.False(drop.T1.activeSelf);
	}

	[Fact]
	public void TrafficPausesWhileThePlayerIsInItsZone()
	{
		Make.Fresh();
		var zone = Make.Wire(Make.Add<ControlTraffic>());
		var spline = zone.Traffic.AddComponent<CurvySpline>();
		var tyre = Make.Add<TyreRotation>();
		Engine.Step(0.5f);
		// With deltaTime at 1/60 the wheel turns 6 degrees a frame, so 30 frames give 180 degrees.
		// Precision 1 compares to one decimal place.
		Assert.Equal(180, tyre.transform.localEulerAngles.x, 1);
		Make.Touch(zone, Make.Body("Carry"));
		Assert.True(TyreRotation.Once);

		var player = Make.Body("Player");
		// The player's entry clears the static Once, which every tyre shares, and disables the
		// spline, so the angle holds at 180. Exit restores both, and the next 30 frames add
		// another 180.
		Make.Touch(zone, player);
		Engine.Step(0.5f);
		Assert.False(TyreRotation.Once || spline.enabled);
		Assert.Equal(180, tyre.transform.localEulerAngles.x, 1);
		Make.Touch(zone, player, "OnTriggerExit");
		Engine.Step(0.5f);
		Assert.True(TyreRotation.Once && spline.enabled);
		Assert.Equal(360, tyre.transform.localEulerAngles.x, 1);
	}

	/// <summary>
	/// After its first frame, HandBrakeOnOff hides the brake object and disables its image and
	/// button. brakeButton swaps back to the handbrake, and HandbrakeButton only writes a log line.
	/// </summary>
	[Fact]
	public void BrakeButtonsSwapBackToTheHandbrake()
	{
		Make.Fresh();
		var brakes = Make.Wire(Make.Add<HandBrakeOnOff>(), g => { g.AddComponent<Image>(); g.AddComponent<Button>(); });
		Engine.Step(0.05f);
		Assert.False(brakes.brake.activeSelf || brakes.brake.GetComponent<Image>().enabled || brakes.brake.GetComponent<Button>().enabled);
		Assert.True(brakes.Handbrake.GetComponent<Image>().enabled);

		brakes.Handbrake.SetActive(false);
		brakes.brake.SetActive(true);
		brakes.brakeButton();
		Assert.True(brakes.Handbrake.activeSelf && brakes.Handbrake.GetComponent<Button>().enabled);
		Assert.False(brakes.brake.activeSelf || brakes.brake.GetComponent<Button>().enabled);
		brakes.HandbrakeButton();
		Assert.Contains("handbrakeWOrk", Make.Log.ToString());
	}

	/// <summary>
	/// After 30 frames each loop's first state is set. After 63 frames, that is 1.05 s, Code1 and
	/// Code3 have moved on to their next object.
	/// </summary>
	[Fact]
	public void SmallUiLoopsKeepTheirObjectsInStep()
	{
		Make.Fresh();
		var chain = Make.Wire(Make.Add<Code1>(), g => g.SetActive(false));
		var last = Make.Wire(Make.Add<Code3>(), g => g.SetActive(g.name == "c2"));
		var lifters = Make.Wire(Make.Add<LifterOnOff>());
		lifters.T.SetActive(false);
		var time = Make.Wire(Make.Add<LevelCompleteTimeOFF>(), g => g.SetActive(false));
		Engine.Step(0.5f);
		Assert.True(chain.c1.activeSelf && last.c3.activeSelf && last.c2.activeSelf);
		Assert.False(chain.c2.activeSelf || last.c1.activeSelf);
		Assert.True(lifters.T.activeSelf && time.TimeOff.activeSelf);
		Assert.False(lifters.F1.activeSelf || lifters.F9.activeSelf);
		Engine.Step(0.55f);
		Assert.True(chain.c2.activeSelf && last.c1.activeSelf);
		Assert.False(last.c2.activeSelf);
	}
}
