/*
 * On every GUI pass, draws the game-over image and Restart and Quit buttons around the centre of
 * the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class GameOver : MonoBehaviour
{
    public Texture aTexture;

    public virtual void OnGUI()
    {
        GUI.DrawTexture(new Rect(((Screen.width/2)-180), ((Screen.height/2)-200), 400, 300), aTexture, ScaleMode.ScaleToFit, true, 10f);
        if (GUI.Button(new Rect(((Screen.width/2)-50), ((Screen.height/2)), 100, 60), "Restart"))
        {
            print("Restart");
            // Restart loads scene index 7 and sets timeScale back to 1 so time runs again; Quit
            // loads scene index 8.
            Application.LoadLevel(7);
            Time.timeScale = 1f;
        }
        if (GUI.Button(new Rect(((Screen.width/2)-50), ((Screen.height/2)+100), 100, 60), "Quit"))
        {
            print("Quit!");
            Application.LoadLevel(8);
        }
    }
}
