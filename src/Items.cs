/*
 * Counts the items left in a level: the scene sets itms, and each hit the Collide_ scripts score
 * takes one. Once none are left the level ends: Update saves nextLevel under Level for Next, saves
 * nextLevelFlag as 1 so that the level's button unlocks, and loads endScene, the scene that shows
 * Next.
 */
using System;
using UnityEngine;

[Serializable]
public class Items : MonoBehaviour
{
    public int itms;

    public int nextLevel;

    public string nextLevelFlag;

    public string endScene;

    public virtual void Update()
    {
        if (itms <= 0)
        {
            PlayerPrefs.SetInt("Level", nextLevel);
            PlayerPrefs.SetInt(nextLevelFlag, 1);
            Application.LoadLevel(endScene);
        }
    }
}
