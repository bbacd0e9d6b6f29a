/*
 * Level button: in Awake, if the saved flag LevelSixEnabled is 1, it destroys lock6 and enables
 * its own 2D collider. A click then loads Level6.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Level6 : MonoBehaviour
{
    public GameObject lock6;

    public virtual void Awake()
    {
        // GetInt returns 0 for a missing key, so the button stays locked until the flag is saved.
        if ((PlayerPrefs.GetInt("LevelSixEnabled") == 1))
        {
            UnityEngine.Object.Destroy(lock6);
            gameObject.collider2D.enabled = true;
        }
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Level6");
        }
    }
}
