/*
 * Moves this object every frame from where it started toward the world point of the most recent
 * left click.
 */
using System;
using UnityEngine;

[Serializable]
public class ItemThrow : MonoBehaviour
{
    public float speed;

    public Vector3 startPoint;

    public float startTime;

    public Vector3 clickedPosition;

    public virtual void Start()
    {
        startPoint = transform.position;
        clickedPosition = startPoint;
    }

    public virtual void Update()
    {
        // Throwing an Item 
        if (Input.GetMouseButtonDown(0))
        {
            startTime = Time.time;
            clickedPosition = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0f);
            clickedPosition.z = (transform.position.z - Camera.main.transform.position.z);
            clickedPosition = Camera.main.ScreenToWorldPoint(clickedPosition);
        }
        // The Lerp fraction is the seconds since the click, and Lerp clamps it at 1. So the move
        // takes one second, and 0.25 s after a click the object is a quarter of the way there.
        transform.position = Vector3.Lerp(startPoint, clickedPosition, (Time.time - startTime));
    }
}
