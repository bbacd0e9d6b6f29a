/*
 * Level button: in Awake, if the saved flag LevelThreeEnabled is 1, it destroys lock3 and enables
 * its own 2D collider. A click then loads Level3.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Level3 : MonoBehaviour
{
    public GameObject lock3;

    public virtual void Awake()
    {
        // GetInt returns 0 for a missing key, so the button stays locked until the flag is saved
        // as 1.
        if ((PlayerPrefs.GetInt("LevelThreeEnabled") == 1))
        {
            UnityEngine.Object.Destroy(lock3);
            gameObject.collider2D.enabled = true;
        }
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Level3");
        }
    }
}
