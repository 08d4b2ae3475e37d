// Stand-in for the Unity engine: its clock, screen, application, saved settings, input and
// immediate-mode GUI, kept where a host or a test can read and set them.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
        public static bool showCursor = true;
    }

    public static class Application
    {
        // The last level asked for, and whether the game quit.
        public static string levelAsked;
        public static bool quit;

        public static void LoadLevel(string name) => levelAsked = name;
        public static void Quit() => quit = true;
    }

    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> unsaved = new Dictionary<string, int>();

        public static void SetInt(string key, int value) => unsaved[key] = value;

        // Writes the values set since the last save into the file, beside those saved before.
        public static void Save()
        {
            var saved = Saved();
            foreach (var pair in unsaved) saved[pair.Key] = pair.Value;
            unsaved.Clear();
            File.WriteAllLines(path, saved.Select(pair => pair.Key + "=" + pair.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) => Saved().TryGetValue(key, out var value) ? value : defaultValue;

        public static Dictionary<string, int> Saved() => !File.Exists(path) ? new Dictionary<string, int>() :
            File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(part => part[0], part => int.Parse(part[1]));
    }

    public static class Input
    {
        public static Vector3 acceleration;
        internal static readonly HashSet<string> down = new HashSet<string>(), up = new HashSet<string>();

        // The host presses or releases a key ("mouse 0") for the next frame.
        public static void Press(string key) => down.Add(key);
        public static void Release(string key) => up.Add(key);

        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetKeyUp(string name) => up.Contains(name);
    }

    public static class GUI
    {
        // What one OnGUI call put on the screen, in screen coordinates, clipped to its groups.
        public class Drawn
        {
            public string kind, text;
            public Rect rect;
            public Color color;
        }

        public static Color color = Color.white;
        public static int depth;
        public static GUISkin skin;
        public static readonly List<Drawn> shown = new List<Drawn>();
        internal static readonly HashSet<string> pressed = new HashSet<string>();
        static readonly Stack<Rect> groups = new Stack<Rect>();

        // The host presses a button by its caption: that Button call returns true next frame.
        public static void Press(string caption) => pressed.Add(caption);

        static void Draw(string kind, Rect rect, string text)
        {
            if (groups.Count > 0)
            {
                var group = groups.Peek();
                float x = group.x + rect.x, y = group.y + rect.y;
                float left = System.Math.Max(x, group.x), top = System.Math.Max(y, group.y);
                float right = System.Math.Min(x + rect.width, group.x + group.width), bottom = System.Math.Min(y + rect.height, group.y + group.height);
                rect = new Rect(left, top, System.Math.Max(0, right - left), System.Math.Max(0, bottom - top));
            }
            shown.Add(new Drawn { kind = kind, text = text, rect = rect, color = color });
        }

        public static void Label(Rect position, string text, GUIStyle style) => Draw("label", position, text);
        public static void DrawTexture(Rect position, Texture image) => Draw("texture", position, image?.name);

        public static bool Button(Rect position, string text)
        {
            Draw("button", position, text);
            return pressed.Remove(text);
        }

        // A group's rect is kept in screen coordinates, clipped to the group around it.
        public static void BeginGroup(Rect position)
        {
            Draw("group", position, null);
            groups.Push(shown[shown.Count - 1].rect);
            shown.RemoveAt(shown.Count - 1);
        }

        public static void EndGroup() => groups.Pop();
    }
}
