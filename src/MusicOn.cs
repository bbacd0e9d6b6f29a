/*
 * Acts as the mute button paired with MusicOff: it reappears each frame while muted is false, and
 * a click pauses all audio and hides itself.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable]
public class MusicOn : MonoBehaviour
{
	public bool muted;
	public Renderer rend;
	public Collider2D other;

	public virtual void Update()
	{
		if (!muted) {
			rend.enabled = true;
			other.enabled = true;
		}
	}

	public virtual void OnMouseDown()
	{
		if (!muted) {
			AudioListener.pause = true;
			// Disabling the collider as well stops further OnMouseDown calls on this object.
			rend.enabled = false;
			other.enabled = false;
			muted = true;
		} else {
			if (muted) {
				AudioListener.pause = false;
				muted = false;
			}
		}
	}

	public virtual void Main()
	{
		other = (Collider2D)GetComponent(typeof(Collider2D));
		rend = (Renderer)GetComponent(typeof(Renderer));
	}
}
