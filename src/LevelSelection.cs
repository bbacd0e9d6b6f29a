/*
 * A left click while the pointer is over this object plays the Trigger clip through its
 * AudioSource.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LevelSelection : MonoBehaviour
{
    public AudioClip Trigger;

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            audio.clip = Trigger;
            audio.Play();
        }
    }
}
