/*
 * Calling animDemo1 plays the default clip of this object's Animation component.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class DemoHandAnim : MonoBehaviour
{
public virtual void animDemo1()
{
animation.Play();
}
public virtual void Main()
{
}
}
