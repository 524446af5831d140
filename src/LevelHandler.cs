/*
 * Activates the level object at GameManager.currentLevelNumber and destroys all other level
 * objects, after first turning on the environment if one is assigned.
 */
using System;
using UnityEngine;

public class LevelHandler : MonoBehaviour 
{
	public GameObject[] Levels;
	public GameObject Environment;



	void Awake()
	{		
		if (Environment)
			Environment.SetActive (true);
	}

	void Start () 
	{
		EnableLevel ();
	}

	void EnableLevel()
	{
		// currentLevelNumber must be a valid index into Levels.
		Levels [GameManager.currentLevelNumber].SetActive (true);

		for (int i = 0; i < Levels.Length; i++)
		{
			if (i != GameManager.currentLevelNumber)
				Destroy (Levels [i]);
		}
	}

}
