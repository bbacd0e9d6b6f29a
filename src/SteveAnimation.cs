/*
 * Plays the character's reaction clips. Collide_P calls Playanim1 to Playanim5 for head, body,
 * leg, foot and office hits. Each one starts its clip at once and queues Jump to follow it.
 */
using System;
using UnityEngine;

[Serializable]
public class SteveAnimation : MonoBehaviour
{
    public virtual void Stopanim()
    {
        animation.Stop();
    }

    public virtual void Playanim()
    {
        animation.Play("Jump");
    }

    public virtual void Playanim1()
    {
        // PlayNow starts the reaction straight away, and CompleteOthers makes Jump start only
        // after the running clips finish.
        animation.PlayQueued("Head", QueueMode.PlayNow);
        animation.PlayQueued("Jump", QueueMode.CompleteOthers);
    }

    public virtual void Playanim2()
    {
        animation.PlayQueued("Body", QueueMode.PlayNow);
        animation.PlayQueued("Jump", QueueMode.CompleteOthers);
    }

    public virtual void Playanim3()
    {
        animation.PlayQueued("Leg", QueueMode.PlayNow);
        animation.PlayQueued("Jump", QueueMode.CompleteOthers);
    }

    public virtual void Playanim4()
    {
        animation.PlayQueued("Foot", QueueMode.PlayNow);
        animation.PlayQueued("Jump", QueueMode.CompleteOthers);
    }

    public virtual void Playanim5()
    {
        animation.PlayQueued("Laugh", QueueMode.PlayNow);
        animation.PlayQueued("Jump", QueueMode.CompleteOthers);
    }
}
