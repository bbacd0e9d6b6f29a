/*
 * Level button: when LevelEightEnabled is saved as 1, Awake removes lock8 and enables the 2D
 * collider, and a click loads Level8.
 */
using System;
using UnityEngine;

[Serializable]
public class Level8 : MonoBehaviour
{
    public GameObject lock8;

    public virtual void Awake()
    {
        // A missing key reads as 0, so the button stays locked until the flag is saved as 1.
        if ((PlayerPrefs.GetInt("LevelEightEnabled") == 1))
        {
            UnityEngine.Object.Destroy(lock8);
            gameObject.collider2D.enabled = true;
        }
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Level8");
        }
    }
}
