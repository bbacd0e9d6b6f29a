/*
 * Loads scene index 3 when the left button is pressed over this object's collider.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class ALoadscript : MonoBehaviour
{
public virtual void OnMouseOver() //功能：点击切换场景
{
if (Input.GetMouseButtonDown(0))
{
Application.LoadLevel(3);
}
}
public virtual void Main()
{
}
}
