/*
 * Level button: when LevelFourEnabled is saved as 1, Awake removes lock4 and enables the 2D
 * collider, and a click loads Level4.
 */
using System;
using UnityEngine;

[Serializable]
public class Level4 : MonoBehaviour
{
    public GameObject lock4;

    public virtual void Awake()
    {
        // A missing key reads as 0, so the button stays locked until the flag is saved as 1.
        if ((PlayerPrefs.GetInt("LevelFourEnabled") == 1))
        {
            UnityEngine.Object.Destroy(lock4);
            gameObject.collider2D.enabled = true;
        }
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Level4");
        }
    }
}
