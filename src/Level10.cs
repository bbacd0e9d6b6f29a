/*
 * Level button: in Awake, if the saved flag LevelTenEnabled is 1, it destroys lock10 and enables
 * its own 2D collider. A click then loads Level10.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Level10 : MonoBehaviour
{
    public GameObject lock10;

    public virtual void Awake()
    {
        // GetInt returns 0 for a missing key, so the button stays locked until the flag is saved
        // as 1.
        if ((PlayerPrefs.GetInt("LevelTenEnabled") == 1))
        {
            UnityEngine.Object.Destroy(lock10);
            gameObject.collider2D.enabled = true;
        }
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Level10");
        }
    }
}
