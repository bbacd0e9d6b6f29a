/*
 * A left click over this object's collider loads the scene named Level1, with no unlock check.
 */
using System;
using UnityEngine;

[Serializable]
public class Level1 : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Level1");
        }
    }
}
