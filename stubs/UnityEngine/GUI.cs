/*
 * Stand-in for the Unity engine: the immediate-mode GUI and its assets. Nothing is drawn; what a
 * GUI pass drew is listed, and a button is pressed when the left button goes down inside it.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUIStyle : Object
    {
    }

    public class GUISkin : Object
    {
    }

    public enum ScaleMode
    {
        StretchToFill,
        ScaleAndCrop,
        ScaleToFit
    }

    public static class GUI
    {
        // The host's side: the images and labels drawn since the host last cleared it.
        public static readonly List<object> drawn = new List<object>();

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            drawn.Add(image);
        }

        public static void Box(Rect position, string text)
        {
            drawn.Add(text);
        }

        public static bool Button(Rect position, string text)
        {
            return Pressed(position, text);
        }

        public static bool Button(Rect position, Texture image)
        {
            return Pressed(position, image);
        }

        static bool Pressed(Rect position, object content)
        {
            drawn.Add(content);
            // GUI y runs down from the top of the screen, the pointer's y up from the bottom.
            var pointer = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            var pressed = Input.mouseDown && position.Contains(pointer);
            if (pressed)
            {
                Console.WriteLine("button " + content + " pressed");
            }
            return pressed;
        }
    }
}
