/*
 * Chooses a sound from the tag of whatever this object collides with: File, Pin, Book, Laptop or
 * Phone. It sets that clip on the object's AudioSource and plays it. Collisions with any other tag
 * make no sound.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class CollitionEnter : MonoBehaviour
{
    public AudioClip @file;

    public AudioClip pin;

    public AudioClip book;

    public AudioClip laptop;

    public AudioClip phone;

    /// <summary>
    /// Setting audio.clip and then calling Play restarts the one source, so a new collision cuts
    /// off a sound that is still playing, unlike PlayOneShot.
    /// </summary>
    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        if ((coll.gameObject.tag == "File"))
        {
            audio.clip = @file;
            audio.Play();
        }
        else
        {
            if ((coll.gameObject.tag == "Pin"))
            {
                audio.clip = pin;
                audio.Play();
            }
            else
            {
                if ((coll.gameObject.tag == "Book"))
                {
                    audio.clip = book;
                    audio.Play();
                }
                else
                {
                    if ((coll.gameObject.tag == "Laptop"))
                    {
                        audio.clip = laptop;
                        audio.Play();
                    }
                    else
                    {
                        if ((coll.gameObject.tag == "Phone"))
                        {
                            audio.clip = phone;
                            audio.Play();
                        }

                    }
                }
            }
        }
    }
}
