/*
 * Loads the scene whose build index was saved under the Level preference when this object is
 * clicked.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable]
public class Next : MonoBehaviour
{
	public int lvl;

	public virtual void Start()
	{
		lvl = PlayerPrefs.GetInt("Level");
	}

	public virtual void OnMouseOver()
	{
		if (Input.GetMouseButtonDown(0)) {
			Debug.Log("level=" + lvl);
			Application.LoadLevel(lvl);
		}
	}

	public virtual void Update()
	{
		// The key is deleted every frame, so only the value read in Start is kept.
		PlayerPrefs.DeleteKey("Level");
	}

	public virtual void Main()
	{
	}
}
