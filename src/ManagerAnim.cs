/*
 * Each of five numbered methods starts one named clip at once on this object's Animation: Head,
 * Body, Leg, Foot and Laugh.
 */
using System;
using UnityEngine;

[Serializable]
public class ManagerAnim : MonoBehaviour
{
    public virtual void Playanim1()
    {
        animation.Play("Head");
    }

    public virtual void Playanim2()
    {
        animation.Play("Body");
    }

    public virtual void Playanim3()
    {
        animation.Play("Leg");
    }

    public virtual void Playanim4()
    {
        animation.Play("Foot");
    }

    public virtual void Playanim5()
    {
        animation.Play("Laugh");
    }
}
