/*
 * Chooses a sound from the tag of whatever this object collides with: File, Pin, Book, Laptop or
 * Phone. It sets that clip on the object's single AudioSource and plays it. After that it always
 * plays the pain clip over it as a one-shot, whatever the tag.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MCollitionEnter : MonoBehaviour
{
    public AudioClip @file;

    public AudioClip pin;

    public AudioClip book;

    public AudioClip laptop;

    public AudioClip phone;

    public AudioClip pain;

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
        // This runs for every collision, including untagged ones. A one-shot leaves the tag's clip
        // playing.
        audio.PlayOneShot(pain);
    }
}
