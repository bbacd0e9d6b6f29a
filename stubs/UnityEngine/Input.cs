/*
 * Stand-in for the Unity engine: input, the clock, the screen, scene loading, saved settings and
 * the log. The host sets the input and moves the clock; nothing here reads a device.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        // The host's side: where the pointer is (y up from the bottom of the screen), and whether
        // the left button and which key went down this frame.
        public static Vector3 mousePosition;
        public static bool mouseDown;
        public static KeyCode keyDown;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key != KeyCode.None && key == keyDown;
        }

        public static bool GetKeyDown(string name)
        {
            return GetKeyDown((KeyCode)Enum.Parse(typeof(KeyCode), name, true));
        }
    }

    public static class Time
    {
        static float now;
        static float scale = 1;

        // Setting it is the host's side: removals that have come due then take effect.
        public static float time
        {
            get { return now; }
            set
            {
                now = value;
                Object.RemoveDue();
            }
        }

        public static float timeScale
        {
            get { return scale; }
            set
            {
                scale = value;
                Console.WriteLine("time scale " + value);
            }
        }
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
    }

    public static class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName;
        // The host's side: set when a script loads a scene, so that the host ends the frame,
        // removes the objects and sets it back.
        public static bool isLoadingLevel;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Loading(index.ToString());
        }

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Loading(name);
        }

        static void Loading(string scene)
        {
            isLoadingLevel = true;
            Console.WriteLine("scene " + scene + " loaded");
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

        // A key never saved reads as 0.
        public static int GetInt(string key)
        {
            int value;
            saved.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static void DeleteKey(string key)
        {
            saved.Remove(key);
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
