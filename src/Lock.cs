/*
 * A left click over this object's collider only writes a log message saying the level is locked.
 */
using System;
using UnityEngine;

[Serializable]
public class Lock : MonoBehaviour
{
    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Debug.Log("This level is Locked!");
        }
    }
}
