// Stand-in for the Unity engine's scripting API, which can't be had here: time, input, saved settings,
// the screen, scene loading and the immediate-mode GUI. Whoever plays the host sets their input and
// reads what they record.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float deltaTime => 0.02f;
    }

    public static class Input
    {
        /// <summary>Set by the host; an axis or button it never set reads 0 or false.</summary>
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>();

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        public static bool GetButton(string buttonName) => buttons.GetValueOrDefault(buttonName);
    }

    /// <summary>Kept in memory.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 600;
        internal static bool current;
        internal static bool asked;

        /// <summary>Reading gives the current mode; a new value takes effect when the frame ends.</summary>
        public static bool fullScreen
        {
            get => current;
            set => asked = value;
        }
    }

    /// <summary>There are no scenes or browser here: each call records what it was asked, and prints it.</summary>
    public static class Application
    {
        public static string request { get; internal set; }

        public static void LoadLevel(int index) => Record("LoadLevel(" + index + ")");

        public static void LoadLevel(string name) => Record("LoadLevel(\"" + name + "\")");

        public static void OpenURL(string url) => Record("OpenURL(\"" + url + "\")");

        static void Record(string call)
        {
            request = call;
            Console.WriteLine("Application." + call);
        }
    }

    public static class GUI
    {
        /// <summary>The controls drawn this frame: kind, rect and text.</summary>
        public static readonly List<(string kind, Rect rect, string text)> drawn = new List<(string, Rect, string)>();
        /// <summary>The host's click of this frame, in screen pixels from the top left; cleared after OnGUI.</summary>
        public static (float x, float y)? click;

        public static void Box(Rect position, string text) => drawn.Add(("Box", position, text));

        public static void Label(Rect position, Texture2D image) => drawn.Add(("Label", position, "texture"));

        public static bool Button(Rect position, string text)
        {
            drawn.Add(("Button", position, text));
            return click is (float x, float y) && position.Contains(x, y);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        /// <summary>There is no renderer: nothing is drawn.</summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
