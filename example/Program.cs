/*
 * Drives the game's scripts from standard input on top of the engine stub. Every object and
 * component made here goes into one tracked list. A snapshot of that list is taken at each scene
 * load and after each command. Only the values that differ from the last snapshot are printed. The
 * first scene is built before any input is read, and later loads come from the scripts themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The engine's part for the game's scripts: builds each scene from the real components when it
/// loads, runs frames, and turns typed commands into button presses and trigger contacts. After
/// each command it prints what changed.
/// </summary>
public static class Program
{
	/// <summary>
	/// Every transform and component created through Obj and Add, in creation order. It is never
	/// cleared, so entries destroyed by earlier scene loads stay in it and Snapshot skips them with
	/// its truth test.
	/// </summary>
	static readonly List<Component> made = new List<Component>();
	/// <summary>
	/// The last reported state, keyed by object and label. Report compares against it and then
	/// replaces it. The scene handler also resets it, so a new scene's starting values are not
	/// printed as changes.
	/// </summary>
	static Dictionary<(Object, string), string> before = new Dictionary<(Object, string), string>();

	public static void Main()
	{
		// Set before the first scene loads, so scripts woken in that scene already read a
		// reachable network.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// LoadScene raises this at once, after the old scene's objects that were not kept have
		// been destroyed. Report runs first, so a change made by the command that caused the load,
		// such as the time scale, is printed against the old baseline. Destroyed entries drop out
		// of the snapshot and print nothing.
		SceneManager.sceneLoaded += (scene, mode) =>
		{
			Report();
			Console.WriteLine("scene " + scene.name + " loaded");
			Build(scene.name);
			before = Snapshot();
		};
		// Builds the first scene straight away, but its components wake only when a wait command
		// first steps the engine.
		SceneManager.LoadScene("LoadingAnim");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Empty entries are dropped, so repeated spaces do no harm. Blank lines and lines
			// starting with # are skipped without being echoed.
			var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0 || w[0].StartsWith("#"))
				continue;
			Console.WriteLine("> " + line);
			Run(w);
			Report();
		}
	}

	static void Run(string[] w)
	{
		// Engine.Step rounds seconds times 60 to whole frames, so "wait 0.5" runs 30 frames and
		// "wait 0.001" runs none.
		if (w[0] == "wait" && w.Length == 2 && float.TryParse(w[1], out float seconds))
			Engine.Step(seconds);
		else if (w[0] == "click" && w.Length >= 3)
		{
			// "click Object Method n" calls Method on every script of the active object. The
			// optional fourth word must be an integer, or int.Parse throws.
			var target = Named(w[1]);
			if (target)
				target.SendMessage(w[2], w.Length > 3 ? int.Parse(w[3]) : (object)null);
		}
		else if ((w[0] == "enter" || w[0] == "stay" || w[0] == "exit") && w.Length == 3)
		{
			// enter, stay and exit become OnTriggerEnter, OnTriggerStay and OnTriggerExit by
			// capitalising the first letter. The message carries the second object's collider.
			GameObject trigger = Named(w[1]), other = Named(w[2]);
			if (!trigger || !other)
				return;
			Collider a = trigger.GetComponent<Collider>(), b = other.GetComponent<Collider>();
			// A contact needs a Collider on both objects with both enabled, so a collider that a
			// script has switched off blocks any later contact.
			if (a && b && a.enabled && b.enabled)
				trigger.SendMessage("OnTrigger" + char.ToUpper(w[0][0]) + w[0].Substring(1), b);
			else
				Console.WriteLine("no contact: a collider is missing or off");
		}
		else
			Console.WriteLine("unknown command: " + string.Join(" ", w));
	}

	static GameObject Named(string name)
	{
		// Find matches only active objects, so an inactive panel cannot be clicked until a script
		// shows it.
		var g = GameObject.Find(name);
		if (!g)
			Console.WriteLine("no active object named " + name);
		return g;
	}

	static Dictionary<(Object, string), string> Snapshot()
	{
		// Time scale belongs to no object, so its key uses null and Report prints it with no name
		// prefix.
		var s = new Dictionary<(Object, string), string> { [(null, "time scale")] = Time.timeScale.ToString() };
		foreach (var c in made.Where(c => c))
		{
			var g = c.gameObject;
			// Every tracked component of an object rewrites the same on/off and position keys, so
			// the duplicates simply overwrite. Labels start with a space, so a line prints as
			// "Lifter position: (…)".
			s[(g, "")] = g.activeSelf ? "on" : "off";
			s[(g, " position")] = g.transform.position.ToString();
			// State is keyed by the component and its type name, so two scripts on one object are
			// reported separately.
			if (c is Behaviour b)
				s[(c, " " + c.GetType().Name)] = b.enabled ? "enabled" : "disabled";
			if (c is Text t)
				s[(c, " text")] = "\"" + t.text + "\"";
			if (c is Rigidbody r)
				s[(c, " Rigidbody")] = r.isKinematic ? "kinematic" : "not kinematic";
		}
		return s;
	}

	static void Report()
	{
		var now = Snapshot();
		// A line prints only for a key found in both snapshots with a different value. Objects
		// made or destroyed since the last snapshot print nothing.
		foreach (var e in now.Where(e => before.TryGetValue(e.Key, out string old) && old != e.Value))
			Console.WriteLine((e.Key.Item1 ? e.Key.Item1.name : "") + e.Key.Item2 + ": " + e.Value);
		before = now;
	}

	static GameObject Obj(string name, bool active = true, string tag = "Untagged")
	{
		// Objects made inactive get no Awake until a script activates them, because the engine
		// wakes only components on active objects.
		var g = new GameObject(name) { tag = tag };
		g.SetActive(active);
		// The transform is tracked so that every object shows in snapshots, even one with no other
		// component.
		made.Add(g.transform);
		return g;
	}

	static T Add<T>(GameObject g) where T : Component, new()
	{
		var c = g.AddComponent<T>();
		made.Add(c);
		return c;
	}

	/// <summary>
	/// Ten objects named prefix0 to prefix9, all active or all inactive.
	/// </summary>
	static GameObject[] Many(string prefix, bool active) => Enumerable.Range(0, 10).Select(i => Obj(prefix + i, active)).ToArray();

	static GameObject Body(string name, string tag)
	{
		// The BoxCollider lets the object take part in enter, stay and exit commands.
		var g = Obj(name, true, tag);
		Add<BoxCollider>(g);
		return g;
	}

	static void Build(string scene)
	{
		// Scene names not listed here build nothing.
		if (scene == "LoadingAnim")
			Add<GoToMainMenu>(Obj("GoToMainMenu"));
		else if (scene == "MainMenu")
		{
			Add<Ads_Manager>(Obj("Ads_Manager"));
			var menu = Add<LevelSelection>(Obj("LevelSelection"));
			menu.lockIcons = Many("Lock", true);
			menu.lockIconE2 = Many("LockE2_", true);
			menu.loadingScreen = Obj("loadingScreen", false);
			menu.lockE2 = Obj("lockE2");
		}
		else if (scene == "Environment1" || scene == "Levels")
		{
			var gm = Add<GameManager>(Obj("GameManager"));
			Add<AudioSource>(gm.gameObject);
			gm.descriptionPanel = Obj("descriptionPanel", false);
			gm.gamePlayPanel = Obj("gamePlayPanel", false);
			gm.PausePannel = Obj("PausePannel", false);
			gm.gameOverPanel = Obj("gameOverPanel", false);
			gm.levelCompletePanel = Obj("levelCompletePanel", false);
			gm.nextButton = Obj("nextButton");
			gm.loadingPanel = Obj("loadingPanel");
			gm.levelDescriptionText = Add<Text>(Obj("levelDescriptionText"));
			gm.levelNameText = Add<Text>(Obj("levelNameText"));

			var lifter = Body("Lifter", "Player");
			// The lifter starts with its car controller off and its rigidbody kinematic.
			Add<RCC_CarControllerV3>(lifter).enabled = false;
			Add<Rigidbody>(lifter).isKinematic = true;
			Body("Cargo", "Carry");
			Body("Ground", "Ground");
			var fork = Obj("Fork");
			Add<AudioSource>(fork);
			Add<LiftUpDown>(fork);
			Add<LiftUPDownControl>(Obj("LiftButtons"));
			var timer = Obj("Timer");
			Add<Text>(timer);
			Add<GameTime>(timer);

			var handler = Add<LevelHandler>(Obj("LevelHandler"));
			handler.Environment = Obj("Environment", false);
			handler.Levels = Many("Level", false);
			Add<LevelComplete>(Body("Finish", "Untagged"));
			Add<GameOverTrigger>(Body("FailZone", "Untagged"));

			var cameras = Add<CameraCode>(Obj("CameraCode"));
			cameras.Frontcam = Obj("Frontcam", false);
			cameras.Topcam = Obj("Topcam", false);
			cameras.Rwheelcam = Obj("Rwheelcam", false);
			cameras.Lwheelcam = Obj("Lwheelcam", false);
			Add<RCC_Camera>(Obj("RCC Camera"));

			if (scene == "Levels")
			{
				// Only the Levels scene gets the tagged markers and the PoliceStation object, each
				// at a fixed position.
				Obj("LifterMarker", true, "LifterPosition").transform.position = new Vector3(40, 0, -25);
				Obj("PoliceStationMarker", true, "PoliceStation").transform.position = new Vector3(-60, 0, 80);
				Obj("PoliceStation");
			}
		}
	}
}
