/*
 * Runs GameManager through whole rounds in the Environment1 and Levels scenes. Each test builds a
 * level for a scene and a level index, then steps frames so Start has run. It then plays, pauses,
 * fails or completes the round and checks panels, lifter state, PlayerPrefs keys, time scale and
 * the ad lines in the log. Static state such as failCounter carries across rounds within a test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelFlowTests
{
	/// <summary>
	/// Level index 2 shows as "Level : 3". The lifter is moved to a fixed spot with zero rotation,
	/// and the manager's audio source is on.
	/// </summary>
	[Fact]
	public void LevelStartShowsItsTextsAndPlacesTheLifter()
	{
		var gm = Make.Level("Environment1", 2);
		Engine.Step(0.05f);

		Assert.Equal("Level : 3", gm.levelNameText.text);
		Assert.StartsWith("FOLLOW THE ARROWS , PICK THE BOXES", gm.levelDescriptionText.text);
		Assert.True(gm.descriptionPanel.activeSelf);
		Assert.False(gm.loadingPanel.activeSelf);
		Assert.True(gm.GetComponent<AudioSource>().enabled);
		Assert.Equal(new Vector3(-128.79f, 78.4f, -1162.56f), gm.Lifter.transform.position);
		Assert.Equal(new Vector3(0, 0, 0), gm.Lifter.transform.localEulerAngles);
	}

	/// <summary>
	/// With S already at 1, the audio source starts off. Only Levels[1] stays active, and Levels[0]
	/// is destroyed. The lifter is not on its marker after 3 frames but is after 15, so placement
	/// happens between 0.05 and 0.25 s; the station then takes its marker's position.
	/// </summary>
	[Fact]
	public void LevelsSceneMutedAfterPausePlacesLifterAndStationOnMarkersAndKeepsOneLevel()
	{
		var gm = Make.Level("Levels", 1);
		PlayerPrefs.SetInt("S", 1);
		var handler = Make.Add<LevelHandler>();
		handler.Environment = Make.Obj("Environment", false);
		handler.Levels = new[] { Make.Obj("L0", false), Make.Obj("L1", false) };
		var lifterMarker = Make.Obj("Marker");
		lifterMarker.tag = "LifterPosition";
		lifterMarker.transform.position = new Vector3(5, 0, 7);
		var stationMarker = Make.Obj("StationMarker");
		stationMarker.tag = "PoliceStation";
		stationMarker.transform.position = new Vector3(1, 2, 3);
		var station = Make.Obj("PoliceStation");
		Engine.Step(0.05f);

		Assert.True(handler.Environment.activeSelf);
		Assert.True(handler.Levels[1].activeSelf);
		Assert.False(handler.Levels[0]);
		Assert.False(gm.GetComponent<AudioSource>().enabled);
		Assert.StartsWith("FOLLOW THE ARROWS, PARK THE ACCIEDENTAL CAR", gm.levelDescriptionText.text);
		Assert.NotEqual(lifterMarker.transform.position, gm.Lifter.transform.position);
		Engine.Step(0.2f);
		Assert.Equal(lifterMarker.transform.position, gm.Lifter.transform.position);
		Assert.Equal(stationMarker.transform.position, station.transform.position);
	}

	/// <summary>
	/// Three frames, enough for every component to get Awake, OnEnable and Start on the first one.
	/// </summary>
	static GameManager Started(string scene, int level)
	{
		var gm = Make.Level(scene, level);
		Engine.Step(0.05f);
		return gm;
	}

	[Fact]
	public void PlayHidesTheDescriptionAndFreesTheLifter()
	{
		var gm = Started("Environment1", 0);
		gm.PlayGame();

		Assert.True(gm.gamePlayPanel.activeSelf);
		Assert.False(gm.descriptionPanel.activeSelf);
		Assert.True(gm.Lifter.enabled);
		Assert.False(gm.Lifter.GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void PauseStopsTimeWithOneAdARoundAndResumeUndoesIt()
	{
		var gm = Started("Environment1", 0);
		gm.PlayGame();
		// Calling Pause twice still plays only one Unity ad, seen as two pieces when the log is
		// split. The log ends with the top banner hidden and the medium rectangle shown.
		gm.Pause();
		gm.Pause();

		Assert.Equal(1, PlayerPrefs.GetInt("S"));
		Assert.False(gm.Lifter.enabled);
		Assert.True(gm.PausePannel.activeSelf);
		Assert.EndsWith("Banner at TopLeft hidden\nAdMob banner MediumRectangle at BottomLeft shown\n", Make.Log.ToString());
		// Time scale is still 1 straight after Pause and 0 after 7 frames, since 0.12 s rounds to
		// 7 frames. Once it is 0, deltaTime and timer time stop advancing, so Resume is called
		// directly.
		Assert.Equal(1, Time.timeScale);
		Engine.Step(0.12f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(2, Make.Log.ToString().Split("Unity ad default shown").Length);

		gm.Resume();
		Assert.Equal(0, PlayerPrefs.GetInt("S"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(gm.Lifter.enabled);
		Assert.False(gm.PausePannel.activeSelf);
		Assert.EndsWith("MediumRectangle at BottomLeft hidden\nAdMob banner Banner at TopLeft shown\n", Make.Log.ToString());
	}

	[Fact]
	public void LeavingButtonsReloadOrOpenTheMenuWithSoundAndTimeBack()
	{
		// Main clears S but leaves the manager alive. Next raises currentLevelNumber from 3 to 4,
		// resets S to 0 and time scale to 1, shows the loading panel, and reloads Levels, which
		// destroys the manager. Restart reloads the same scene and MainMenu opens the menu.
		var gm = Started("Levels", 3);
		PlayerPrefs.SetInt("S", 1);
		gm.Main();
		Assert.Equal(0, PlayerPrefs.GetInt("S"));
		Assert.True(gm);

		PlayerPrefs.SetInt("S", 1);
		Time.timeScale = 0;
		gm.Next();
		Assert.Equal(4, PlayerPrefs.GetInt("currentLevelNumber"));
		Assert.Equal(0, PlayerPrefs.GetInt("S"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(gm.loadingPanel.activeSelf);
		Assert.False(gm);
		Assert.Equal("Levels", SceneManager.GetActiveScene().name);

		gm = Started("Environment1", 0);
		gm.Restart();
		Assert.False(gm);
		Assert.Equal("Environment1", SceneManager.GetActiveScene().name);

		gm = Started("Environment1", 0);
		gm.MainMenu();
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void FailingFreezesTheLifterOnceARoundWithAnAdEverySecondFail()
	{
		// failCounter is static, so it is reset here. The first fail takes it to 1 with no ad, and
		// the second, in a new round, shows one.
		GameManager.failCounter = 0;
		var gm = Make.Level("Environment1", 0);
		var zone = Make.Add<GameOverTrigger>();
		Engine.Step(0.05f);
		gm.PlayGame();
		Make.Touch(zone, Make.Body("Carry"));
		Assert.False(gm.gameOverPanel.activeSelf);

		// Ground and then CarUP both touch the zone, yet the counter reaches only 1, so a round
		// fails once.
		Make.Touch(zone, Make.Body("Ground"));
		Make.Touch(zone, Make.Body("CarUP"));
		Engine.Step(0.2f);
		Assert.True(gm.gameOverPanel.activeSelf);
		Assert.False(gm.Lifter.enabled);
		Assert.True(gm.Lifter.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(1, GameManager.failCounter);
		Assert.DoesNotContain("ad default shown", Make.Log.ToString());

		gm = Make.Level("Environment1", 0);
		var hit = Make.Wire(Make.Add<Gameover1>());
		Engine.Step(0.05f);
		Make.Touch(hit, gm.Lifter.GetComponent<Collider>());
		Engine.Step(0.2f);
		Assert.False(hit.Traffic.activeSelf);
		Assert.True(gm.gameOverPanel.activeSelf);
		Assert.Contains("Unity ad default shown", Make.Log.ToString());
	}

	[Fact]
	public void CompletingUnlocksTheNextLevelOnceWithAnAd()
	{
		// Completing level index 4 sets LevelWH5 and LevelTP0 to 1. The lifter's own collider does
		// not count here, but a Carry contact does. The cargo collider is then disabled, and the
		// hidden panel stays hidden after a DropCar contact, so the level completes only once.
		var gm = Make.Level("Environment1", 4);
		var finish = Make.Add<LevelComplete>();
		Engine.Step(0.05f);
		Make.Touch(finish, gm.Lifter.GetComponent<Collider>());
		Assert.False(gm.levelCompletePanel.activeSelf);

		var cargo = Make.Body("Carry");
		Make.Touch(finish, cargo);
		Engine.Step(0.2f);
		Assert.True(gm.levelCompletePanel.activeSelf);
		Assert.False(gm.gamePlayPanel.activeSelf);
		Assert.False(cargo.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelWH5"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelTP0"));
		Assert.True(gm.nextButton.activeSelf);
		Assert.False(gm.Lifter.enabled);
		Assert.Contains("Unity ad default shown", Make.Log.ToString());

		gm.levelCompletePanel.SetActive(false);
		Make.Touch(finish, Make.Body("DropCar"));
		Assert.False(gm.levelCompletePanel.activeSelf);
	}

	[Fact]
	public void CompletingTheLastLevelHidesNextAndLevelZeroEndsOnThePlayer()
	{
		// Index 9 is the last level: next is hidden, LevelTP10 is set and LevelWH10 stays 0. At
		// index 0 in Environment1, the lifter's own collider completes the level.
		var gm = Make.Level("Levels", 9);
		var finish = Make.Add<LevelComplete>();
		Engine.Step(0.05f);
		Make.Touch(finish, Make.Body("DropCar"));
		Assert.False(gm.nextButton.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelTP10"));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelWH10"));

		gm = Make.Level("Environment1", 0);
		finish = Make.Add<LevelComplete>();
		Engine.Step(0.05f);
		Make.Touch(finish, gm.Lifter.GetComponent<Collider>());
		Assert.True(gm.levelCompletePanel.activeSelf);
	}

	[Fact]
	public void TimersCountDownEachSecondAndEndTheRoundAtMinusTwo()
	{
		// After 0.1 s the timer reads 01:00, and after one more second 00:59. With the static
		// timestop cleared the text is emptied, then timestop is restored.
		var gm = Make.Level("Environment1", 0);
		var timer = Make.Add<Text>().gameObject.AddComponent<GameTime>();
		Engine.Step(0.1f);
		Assert.Equal("01:00", timer.GetComponent<Text>().text);
		Engine.Step(1f);
		Assert.Equal("00:59", timer.GetComponent<Text>().text);
		GameTime.timestop = false;
		Engine.Step(1.1f);
		Assert.Equal("", timer.GetComponent<Text>().text);
		GameTime.timestop = true;

		// Starting from 0 seconds, the timer ends the round within 2.1 s. The panel then stays
		// hidden for a further second after being hidden, so the round ends once.
		timer.Seconds = 0;
		Engine.Step(2.1f);
		Assert.True(gm.gameOverPanel.activeSelf);
		Assert.False(gm.Lifter.enabled);
		gm.gameOverPanel.SetActive(false);
		Engine.Step(1f);
		Assert.False(gm.gameOverPanel.activeSelf);

		// GameTime2, starting from 1 second, shows 00:01 at 1.05 s with the lifts still driving.
		// Within 2 more seconds it disables both lifts' controllers and shows GameOver1.
		var clock = Make.Wire(Make.Add<GameTime2>(), g => g.AddComponent<RCC_CarControllerV3>());
		clock.TimeR = Make.Add<Text>();
		clock.GameOver1.SetActive(false);
		clock.Seconds = 1;
		Engine.Step(1.05f);
		Assert.Equal("00:01", clock.TimeR.text);
		Assert.True(clock.Lift10.GetComponent<RCC_CarControllerV3>().enabled);
		Engine.Step(2f);
		Assert.False(clock.Lift1.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.False(clock.Lift10.GetComponent<RCC_CarControllerV3>().enabled);
		Assert.True(clock.GameOver1.activeSelf);
	}

	[Fact]
	public void SwitchCameraStepsThroughFiveViews()
	{
		var gm = Make.Level("Environment1", 0);
		var main = Make.Add<RCC_Camera>().gameObject;
		var cams = Make.Wire(Make.Add<CameraCode>(), g => g.SetActive(false));
		cams.RccMaincam = null;
		Engine.Step(0.05f);
		// Views lists Frontcam, Topcam, Rwheelcam, Lwheelcam and the RCC camera as 1 or 0. Each
		// SwitchCamera moves the single active view one place along.
		string Views() => string.Concat(new[] { cams.Frontcam, cams.Topcam, cams.Rwheelcam, cams.Lwheelcam, main }.Select(g => g.activeSelf ? 1 : 0));

		foreach (var views in new[] { "10000", "01000", "00100", "00010", "00001" })
		{
			gm.SwitchCamera();
			Assert.Equal(views, Views());
		}
	}
}
