/*
 * A left click over this object's collider loads the scene named Menu.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu : MonoBehaviour
{
    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Menu");
        }
    }
}
