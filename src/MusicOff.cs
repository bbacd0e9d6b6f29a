/*
 * Shows this button while the linked MusicOn is muted; a click toggles global audio pause through
 * that shared muted flag.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable]
public class MusicOff : MonoBehaviour
{
	public MusicOn x;
	public Renderer rend;
	public Collider2D other;

	public virtual void Update()
	{
		if (x.muted) {
			rend.enabled = true;
			other.enabled = true;
		}
	}

	public virtual void OnMouseDown()
	{
		if (!x.muted) {
			AudioListener.pause = true;
			x.muted = true;
		} else {
			if (x.muted) {
				AudioListener.pause = false;
				// Hiding the renderer and collider together stops clicks reaching this button
				// until muted turns true again.
				rend.enabled = false;
				other.enabled = false;
				x.muted = false;
			}
		}
	}

	public virtual void Main()
	{
		other = (Collider2D)GetComponent(typeof(Collider2D));
		rend = (Renderer)GetComponent(typeof(Renderer));
	}
}
