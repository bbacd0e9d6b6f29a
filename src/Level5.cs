/*
 * Level button: when LevelFiveEnabled is saved as 1, Awake removes lock5 and enables the 2D
 * collider, and a click loads Level5.
 */
using System;
using UnityEngine;

[Serializable]
public class Level5 : MonoBehaviour
{
    public GameObject lock5;

    public virtual void Awake()
    {
        // A missing key reads as 0, so the button stays locked until the flag is saved as 1.
        if ((PlayerPrefs.GetInt("LevelFiveEnabled") == 1))
        {
            UnityEngine.Object.Destroy(lock5);
            gameObject.collider2D.enabled = true;
        }
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Level5");
        }
    }
}
