/*
 * Loads scene index 2 when the left button goes down over this object's collider.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class CLoadscript : MonoBehaviour
{
public virtual void OnMouseOver()
{
if (Input.GetMouseButtonDown(0))
{
Application.LoadLevel(2);
}
}
public virtual void Main()
{
}
}
