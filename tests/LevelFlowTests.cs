using UnityEngine;
using Xunit;

public class LevelFlowTests
{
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
}
