/*
 * Level button: when LevelTwoEnabled is saved as 1, Awake removes lock2 and enables the 2D
 * collider, and a click loads Level2.
 */
using System;
using UnityEngine;

[Serializable]
public class Level2 : MonoBehaviour
{
    public GameObject lock2;

    public virtual void Awake()
    {
        // A missing key reads as 0, so the button stays locked until the flag is saved as 1.
        if ((PlayerPrefs.GetInt("LevelTwoEnabled") == 1))
        {
            UnityEngine.Object.Destroy(lock2);
            gameObject.collider2D.enabled = true;
        }
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Level2");
        }
    }
}
