/*
 * A left click while the pointer is over this object's collider loads the scene at build index 1.
 */
using System;
using UnityEngine;

[Serializable]
public class HomeLoad : MonoBehaviour
{
    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Application.LoadLevel(1);
        }
    }
}
