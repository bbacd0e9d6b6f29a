/*
 * On a collision with an object tagged File, logs it and plays file1 once on this object's
 * AudioSource.
 */
using System;
using UnityEngine;

[Serializable]
public class Collision_Item : MonoBehaviour
{
    public AudioClip file1;

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        if ((coll.gameObject.tag == "File"))
        {
            Debug.Log("collision occured");
            audio.PlayOneShot(file1);
        }
    }
}
