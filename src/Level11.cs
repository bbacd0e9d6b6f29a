/*
 * Level button: in Awake, if the saved flag LevelElevenEnabled is 1, it destroys lock11 and
 * enables its own 2D collider. A click then loads Level11.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Level11 : MonoBehaviour
{
    public GameObject lock11;

    public virtual void Awake()
    {
        // GetInt returns 0 for a missing key, so the button stays locked until the flag is saved
        // as 1.
        if ((PlayerPrefs.GetInt("LevelElevenEnabled") == 1))
        {
            UnityEngine.Object.Destroy(lock11);
            gameObject.collider2D.enabled = true;
        }
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {

            Application.LoadLevel("Level11");
        }
    }
}
