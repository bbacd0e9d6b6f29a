/*
 * Pressing Escape on any frame loads the scene named StartScene.
 */
using System;
using UnityEngine;

[Serializable]
public class GotoStart : MonoBehaviour
{
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("StartScene");
        }
    }
}
