/*
 * When tick is true, which the constructor sets by default, Awake deletes every PlayerPrefs key,
 * and that clears the level unlock flags.
 */
using System;
using UnityEngine;

[Serializable]
public class DeletePrefs : MonoBehaviour
{
    public bool tick;

    public DeletePrefs()
    {
        tick = true;
    }

    public virtual void Awake()
    {
        if (tick)
        {
            Debug.Log("Deleting prefs");
            PlayerPrefs.DeleteAll();
        }
    }
}
