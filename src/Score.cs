/*
 * Holds the running score. The Collide_ scripts add each hit's points to TPoints and show the
 * total on the object named Score.
 */
using System;
using UnityEngine;

[Serializable]
public class Score : MonoBehaviour
{
    public int TPoints;
}
