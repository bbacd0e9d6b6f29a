/*
 * Pressing Escape freezes game time and loads the scene named Resume; isPaused blocks repeat
 * triggers from this component.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable]
public class Pause : MonoBehaviour
{
	public bool isPaused;

	public virtual void Update()
	{
		if (Input.GetKeyDown("escape") && !isPaused) {
			print("Paused");
			Time.timeScale = 0f;
			isPaused = true;
			Application.LoadLevel("Resume");
		}
	}

	public virtual void Main()
	{
	}
}
