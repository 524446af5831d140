/*
 * Static helpers that put each test on a clean engine and build the GameObjects the game scripts
 * expect. They make single objects, components on their own named objects, auto-filled GameObject
 * fields, tagged colliders, trigger messages, a lifter vehicle and a whole level scene with its
 * GameManager. Fresh must come first in each test, since it resets the engine and player prefs and
 * replaces the captured console writer that tests search afterwards.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds objects as a scene holds them, on a clean engine with the console captured.</summary>
static class Make
{
	/// <summary>
	/// Replaced on each Fresh call, tests search its text for console output; because
	/// parallelization is disabled for the assembly, only one test writes to it at a time.
	/// </summary>
	public static StringWriter Log;

	public static void Fresh(string scene = "Test")
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Advertisement.isSupported = true;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		SceneManager.LoadScene(scene);
		// The console is redirected last, so anything written during the reset or the scene load
		// does not appear in the new Log.
		Console.SetOut(Log = new StringWriter());
	}

	public static GameObject Obj(string name, bool active = true)
	{
		var g = new GameObject(name);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Each component gets its own object named after the type, created active unless the caller
	/// asks otherwise.
	/// </summary>
	public static T Add<T>(bool active = true) where T : Component, new() => Obj(typeof(T).Name, active).AddComponent<T>();

	/// <summary>Fills each unset GameObject field of a script with a new object named after the field.</summary>
	public static T Wire<T>(T script, Action<GameObject> each = null) where T : Component
	{
		// Only public GameObject fields that are still null are filled, so fields a test set
		// beforehand stay as they are; the callback runs on each new object before it is assigned.
		foreach (var f in typeof(T).GetFields())
			if (f.FieldType == typeof(GameObject) && f.GetValue(script) == null)
			{
				var g = Obj(f.Name);
				each?.Invoke(g);
				f.SetValue(script, g);
			}
		return script;
	}

	public static GameObject Lifter(GameObject g, bool driving)
	{
		g.tag = "Player";
		g.AddComponent<BoxCollider>();
		// The driving flag switches between a driven car, with the controller enabled and a
		// non-kinematic body, and a parked one, with the controller off and a kinematic body.
		g.AddComponent<RCC_CarControllerV3>().enabled = driving;
		g.AddComponent<Rigidbody>().isKinematic = !driving;
		return g;
	}

	public static Collider Body(string tag)
	{
		var g = Obj(tag);
		// Name and tag are both the given tag, and the collider is returned so it can be passed as
		// the other object of a trigger message.
		g.tag = tag;
		return g.AddComponent<BoxCollider>();
	}

	/// <summary>
	/// SendMessage calls the named method on every component of the trigger's object, with no
	/// physics contact needed.
	/// </summary>
	public static void Touch(Component trigger, Collider other, string message = "OnTriggerEnter") => trigger.gameObject.SendMessage(message, other);

	/// <summary>A level scene: Ads_Manager, GameManager with its panels and texts, and the lifter.</summary>
	public static GameManager Level(string scene, int level)
	{
		Fresh(scene);
		// The level number is stored after Fresh because Fresh deletes all player prefs.
		PlayerPrefs.SetInt("currentLevelNumber", level);
		Add<Ads_Manager>();
		var gm = Add<GameManager>();
		gm.gameObject.AddComponent<AudioSource>();
		// The four panels start hidden while nextButton and loadingPanel start shown, and the
		// lifter below is built parked.
		gm.descriptionPanel = Obj("descriptionPanel", false);
		gm.gamePlayPanel = Obj("gamePlayPanel", false);
		gm.PausePannel = Obj("PausePannel", false);
		gm.gameOverPanel = Obj("gameOverPanel", false);
		gm.levelCompletePanel = Obj("levelCompletePanel", false);
		gm.nextButton = Obj("nextButton");
		gm.loadingPanel = Obj("loadingPanel");
		gm.levelDescriptionText = Add<Text>();
		gm.levelNameText = Add<Text>();
		Lifter(Obj("Lifter"), false);
		return gm;
	}
}
