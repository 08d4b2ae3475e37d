// Hosts the game's scripts as the engine would, on the engine's stand-in: one scene for each script
// named on the command line, pressing the buttons named after it, and printing what shows.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Example
{
    public static int Main(string[] args)
    {
        var scenes = new List<(Type script, Queue<string> captions)>();
        foreach (var arg in args)
        {
            var type = typeof(Title).Assembly.GetType(arg);
            if (type != null && type.IsSubclassOf(typeof(MonoBehaviour))) scenes.Add((type, new Queue<string>()));
            else if (scenes.Count > 0) scenes[^1].captions.Enqueue(arg);
            else
            {
                Console.Error.WriteLine($"usage: Script [caption ...] [Script [caption ...]] ...; '{arg}' is no script of the game");
                return 1;
            }
        }
        var errors = new HashSet<string>();
        foreach (var (script, captions) in scenes)
        {
            Console.WriteLine($"== {script.Name}");
            Open(script);
            var shown = new HashSet<string>();
            // 60 frames a second, until a level is asked for, the game quits, or 15 s pass.
            for (int frame = 0; frame < 15 * 60 && Application.levelAsked == null && !Application.quit; frame++)
            {
                // "click": the left mouse button goes down and up every frame while it is next.
                if (captions.Count > 0 && captions.Peek() == "click")
                {
                    Input.Press("mouse 0");
                    Input.Release("mouse 0");
                }
                try
                {
                    Scene.Frame();
                }
                catch (Exception e)
                {
                    var error = $"{e.GetType().Name}: {e.Message}\n{e.StackTrace?.Split('\n')[0]}";
                    if (errors.Add(error)) Console.WriteLine(error);
                }
                foreach (var drawn in GUI.shown.Where(d => d.text != null && d.kind != "texture"))
                    if (shown.Add(drawn.text)) Console.WriteLine($"{drawn.kind}: {drawn.text}");
                if (captions.Count > 0 && GUI.shown.Any(d => d.kind == "button" && d.text == captions.Peek()))
                    GUI.Press(captions.Dequeue());
            }
            if (Application.levelAsked != null) Console.WriteLine($"loads level \"{Application.levelAsked}\"");
            if (Application.quit) Console.WriteLine("quits");
        }
        foreach (var pair in PlayerPrefs.Saved()) Console.WriteLine($"saved: {pair.Key} = {pair.Value}");
        return 0;
    }

    // A new scene with an object holding the script; its empty public GameObject, Transform and
    // TextMesh fields get an object of their own, named after the field.
    public static MonoBehaviour Open(Type script)
    {
        Scene.Clear();
        var component = (MonoBehaviour)new GameObject(script.Name).AddComponent(script);
        var kinds = new[] { typeof(GameObject), typeof(Transform), typeof(TextMesh) };
        foreach (var field in script.GetFields().Where(f => !f.IsStatic && kinds.Contains(f.FieldType) && f.GetValue(component) == null))
        {
            var holder = new GameObject(field.Name) { tag = field.Name == "playerObj" ? "Player" : "Untagged" };
            if (field.FieldType == typeof(GameObject)) field.SetValue(component, holder);
            else if (field.FieldType == typeof(Transform)) field.SetValue(component, holder.transform);
            else field.SetValue(component, holder.AddComponent<TextMesh>());
        }
        return component;
    }
}
