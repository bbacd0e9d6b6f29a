/*
 * Level button: in Awake, if the saved flag LevelSevenEnabled is 1, it destroys lock7 and enables
 * its own 2D collider. A click then loads Level7.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Level7 : MonoBehaviour
{
    public GameObject lock7;

    public virtual void Awake()
    {
        // GetInt returns 0 for a missing key, so the button stays locked until the flag is saved
        // as 1.
        if ((PlayerPrefs.GetInt("LevelSevenEnabled") == 1))
        {
            UnityEngine.Object.Destroy(lock7);
            gameObject.collider2D.enabled = true;
        }
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Level7");
        }
    }
}
