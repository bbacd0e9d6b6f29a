/*
 * Calling animDemo plays the default clip of this object's Animation component.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class DemoLapAnim : MonoBehaviour
{
public virtual void animDemo()
{
animation.Play();
}
public virtual void Main()
{
}
}
