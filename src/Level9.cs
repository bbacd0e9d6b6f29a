/*
 * Level button: when LevelNineEnabled is saved as 1, Awake removes lock9 and enables the 2D
 * collider, and a click loads Level9.
 */
using System;
using UnityEngine;

[Serializable]
public class Level9 : MonoBehaviour
{
    public GameObject lock9;

    public virtual void Awake()
    {
        // A missing key reads as 0, so the button stays locked until the flag is saved as 1.
        if ((PlayerPrefs.GetInt("LevelNineEnabled") == 1))
        {
            UnityEngine.Object.Destroy(lock9);
            gameObject.collider2D.enabled = true;
        }
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Level9");
        }
    }
}
