/*
 * Pressing the left button over this object's collider loads scene index 4.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class BackScene5 : MonoBehaviour
{
public virtual void OnMouseOver() //功能：点击切换场景
{
if (Input.GetMouseButtonDown(0))
{
Application.LoadLevel(4);
}
}
public virtual void Main()
{
}
}
