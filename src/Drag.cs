/*
 * Turns a mouse press and release on this object into a flick. On press it records the time and
 * world position and enlarges the object by 0.5. On release it applies the drag, divided by how
 * long the button was held, as a force, switches gravity on, plays the animation and Trigger
 * sound, and restores the scale.
 */
using System;
using UnityEngine;

[Serializable]
public class Drag : MonoBehaviour
{
    public float factor;

    float startTime;

    Vector3 startPos;

    public GameObject ball;

    public AudioClip Trigger;

    public Drag()
    {
        factor = 100;
    }

    public virtual void OnMouseDown()
    {
        startTime = Time.time;
        startPos = Input.mousePosition;
        // Setting z to the camera distance makes ScreenToWorldPoint land on the object's own
        // plane.
        startPos.z = (transform.position.z - Camera.main.transform.position.z);
        startPos = Camera.main.ScreenToWorldPoint(startPos);
        transform.localScale += (Vector3)new Vector2(0.5f, 0.5f);
    }

    public virtual void OnMouseUp()
    {
        Vector3 endPos = Input.mousePosition;
        endPos.z = (transform.position.z - Camera.main.transform.position.z);
        endPos = Camera.main.ScreenToWorldPoint(endPos);
        Vector3 dragVector = (endPos - startPos);
        dragVector.z = dragVector.magnitude;
        // Dividing by the seconds held makes the force follow drag speed. A drag of (3, 4) held
        // for 0.5 s becomes (6, 8, 10), and the 2D force is (600, 800) with factor 100.
        dragVector /= (Time.time - startTime);
        rigidbody2D.AddForce(dragVector * factor);
        rigidbody2D.gravityScale = 2;
        animation.Play();
        audio.clip = Trigger;
        audio.Play();
        transform.localScale -= (Vector3)new Vector2(0.5f, 0.5f);
    }
}
