/*
 * Checks the menu scripts against simulated time and player prefs. It covers the loading scene's
 * timed switch to the main menu. It covers the level selection, which hides lock icons, unlocks
 * stages and loads a chosen stage after an ad. It also covers the older stage menus, which reset
 * stored levels, show the chosen stage after three seconds and hide a lock once its key is stored.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
	[Fact]
	public void LoadingSceneOpensTheMainMenuAfterTwoSeconds()
	{
		Make.Fresh("LoadingAnim");
		Make.Add<GoToMainMenu>();
		// At 1.9 seconds the scene is still LoadingAnim; the further 0.1 brings the total to two
		// seconds and the main menu.
		Engine.Step(1.9f);
		Assert.Equal("LoadingAnim", SceneManager.GetActiveScene().name);
		Engine.Step(0.1f);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
	}

	static LevelSelection Selection(int locks)
	{
		// The menu is created inactive so its arrays and objects are filled before the test
		// activates it.
		var menu = Make.Add<LevelSelection>(false);
		menu.lockIcons = Enumerable.Range(0, locks).Select(i => Make.Obj("Lock" + i)).ToArray();
		menu.lockIconE2 = Enumerable.Range(0, locks).Select(i => Make.Obj("LockE2_" + i)).ToArray();
		menu.lockE2 = Make.Obj("lockE2");
		menu.loadingScreen = Make.Obj("loadingScreen", false);
		return menu;
	}

	[Fact]
	public void OpeningLevelSelectionUnlocksEveryStageAndHidesTheLocks()
	{
		Make.Fresh("MainMenu");
		var menu = Selection(10);
		menu.gameObject.SetActive(true);

		// Every lock icon in both per-stage arrays, plus lockE2, must be hidden; with ten icons,
		// the last index, 9, of both stage prefixes is stored as 1.
		Assert.All(menu.lockIcons.Concat(menu.lockIconE2).Append(menu.lockE2), l => Assert.False(l.activeSelf));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelWH9"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelTP9"));
	}

	[Fact]
	public void ChoosingAStageLoadsItsSceneAfterAnAdOnlyWhenUnlocked()
	{
		Make.Fresh("MainMenu");
		Make.Add<Ads_Manager>();
		var menu = Selection(0);
		menu.gameObject.SetActive(true);
		Engine.Step(0.05f);
		// With no lock icons and cleared prefs, this call must not show the loading screen; only
		// after LevelTP3 is stored as 1 does the same call go ahead.
		menu.LoadE2Level(3);
		Assert.False(menu.loadingScreen.activeSelf);

		PlayerPrefs.SetInt("LevelTP3", 1);
		menu.LoadE2Level(3);
		Assert.Equal(3, PlayerPrefs.GetInt("currentLevelNumber"));
		Assert.True(menu.loadingScreen.activeSelf);
		// Timeline after the unlocked call: no ad message by 0.15 seconds, the AdMob interstitial
		// by 0.25, still MainMenu at 1.1 and the Levels scene by 1.3.
		Engine.Step(0.15f);
		Assert.DoesNotContain("interstitial shown", Make.Log.ToString());
		Engine.Step(0.1f);
		Assert.Contains("AdMob interstitial shown", Make.Log.ToString());
		Engine.Step(0.85f);
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		Engine.Step(0.2f);
		Assert.Equal("Levels", SceneManager.GetActiveScene().name);

		Make.Fresh("MainMenu");
		Make.Add<Ads_Manager>();
		menu = Selection(1);
		menu.gameObject.SetActive(true);
		menu.LoadE1Level(0);
		// Stage 0 of the first environment loads Environment1 within 1.3 seconds.
		Engine.Step(1.3f);
		Assert.Equal("Environment1", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void OlderStageMenusShowTheChosenStageAfterThreeSecondsAndLockedOnesOpenByKey()
	{
		Make.Fresh("Stages");
		// Both stored levels start at 5 so the reset to 0 after the first step can be seen.
		PlayerPrefs.SetInt("Level", 5);
		PlayerPrefs.SetInt("1Level", 5);
		// Wired objects start hidden, so the panels and stage objects the scripts show can be
		// checked.
		var first = Make.Wire(Make.Add<LevelSelectionCode>(), g => g.SetActive(false));
		var second = Make.Wire(Make.Add<LevelSelectionCode2>(), g => g.SetActive(false));
		var locks = Make.Wire(Make.Add<LevelSelection2>());
		first.Pannel.SetActive(true);
		Engine.Step(0.05f);
		Assert.Equal(0, PlayerPrefs.GetInt("Level"));
		Assert.Equal(0, PlayerPrefs.GetInt("1Level"));

		first.Level16();
		second.Level10();
		Assert.True(first.LoadingPannel.activeSelf);
		Assert.False(first.Pannel.activeSelf);
		// After 3.05 seconds the loading panel is hidden again, and each menu has stored and shown
		// its chosen stage.
		Engine.Step(3.05f);
		Assert.False(first.LoadingPannel.activeSelf);
		Assert.Equal(16, PlayerPrefs.GetInt("Level"));
		Assert.True(first.L16.activeSelf);
		Assert.Equal(10, PlayerPrefs.GetInt("1Level"));
		Assert.True(second.L10.activeSelf);

		// Storing the key for lock 10 must hide Lock10 on the next step, while Lock9, with no key,
		// stays shown.
		PlayerPrefs.SetInt("1Lock10", 1);
		Engine.Step(0.05f);
		Assert.False(locks.Lock10.activeSelf);
		Assert.True(locks.Lock9.activeSelf);

		// Back returns straight to the main menu, as the scene name shows right after the call.
		first.Back();
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
	}
}
