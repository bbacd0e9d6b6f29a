/*
 * Clicking this object pauses the game by setting timeScale to 0 and shows a full-screen Help box.
 * The box holds the hlp image as a button, and clicking that image sets timeScale back to 1. The
 * isPaused flag keeps a second click from pausing again.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Help : MonoBehaviour
{
    public GUIStyle style;

    public GUISkin guiSkin;

    public bool isPaused;

    public Texture2D hlp;

    int wide;

    int ht;

    public virtual void Start()
    {
        // The screen size is read only once, so the overlay keeps these sizes if the window
        // changes later.
        wide = Screen.width;
        ht = Screen.height;
    }

    public virtual void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if ((!isPaused))
            {
                print("Paused");
                Time.timeScale = 0;
                isPaused = true;
            }
        }
    }

    public virtual void OnGUI()
    {
        if (isPaused)
        {
            GUI.Box(new Rect(0, 0, wide, ht), "Help");
            // The button runs from 1/8 to 7/8 of the width and of the height. On an 800x600 screen
            // it is Rect(100, 75, 600, 450).
            if (GUI.Button(new Rect(wide*1/8, ht*0.5f/4, wide*3/4, ht*3/4), hlp))
            {
                Time.timeScale = 1f;
                isPaused = false;
            }
        }
    }
}
