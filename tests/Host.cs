/*
 * Base for every test class here. The constructor empties the scene and points PlayerPrefs at a
 * new temporary file. The static helpers open scripts, step frames at 60 per second, press GUI
 * buttons, send touches and clicks as messages, and look up clones by name.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test opens its scenes as the example does, on the engine's stand-in, with saved settings of
// its own.
public abstract class Host
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every one.
    /// </summary>
    protected Host()
    {
        Scene.Clear();
        PlayerPrefs.path = Path.GetTempFileName();
    }

    protected static T Open<T>() where T : MonoBehaviour => (T)Example.Open(typeof(T));

    protected static void Play(float seconds)
    {
        // Rounds seconds to whole frames at 60 per second: Play(0.1f) runs 6 frames, and
        // Play(2.9f) runs 174.
        for (int frame = 0; frame < Math.Round(seconds * 60); frame++) Scene.Frame();
    }

    protected static string[] Shown(string kind) => GUI.shown.Where(d => d.kind == kind).Select(d => d.text).ToArray();

    protected static void Press(string caption)
    {
        GUI.Press(caption);
        Scene.Frame();
    }

    protected static void Near(float[] expected, params float[] actual)
    {
        // Checks only the first expected.Length values, each to one decimal place.
        for (int i = 0; i < expected.Length; i++) Xunit.Assert.Equal(expected[i], actual[i], 1);
    }

    /// <summary>
    /// Returns -1 when nothing has been saved under the key.
    /// </summary>
    protected static int Saved() => PlayerPrefs.GetInt("Current Level", -1);

    protected static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>
    /// Matches the "(Clone)" suffix that Instantiate gives to copies.
    /// </summary>
    protected static GameObject[] Clones(string name) => Scene.objects.Where(o => o.name == name + "(Clone)").ToArray();

    protected static GameObject Thing(string name, float x = 0, float y = 0, string tag = "Untagged") =>
        new GameObject(name) { tag = tag, transform = { position = new Vector3(x, y, 0) } };

    // A hit or a touch: the other object entering the script's trigger, or colliding with it.
    protected static void Touch(Component script, string tag, string message = "OnTriggerEnter")
    {
        // Each call makes a fresh tagged object, so repeated touches come from different objects.
        var other = Thing("other", tag: tag);
        script.gameObject.SendMessage(message, message == "OnTriggerEnter" ? other.collider : new Collision(other));
    }

    protected static void Destroy(GameObject o) => UnityEngine.Object.Destroy(o);

    /// <summary>
    /// OnMouseDown is sent to the whole GameObject, reaching every component on it.
    /// </summary>
    protected static void Click(Component script) => script.gameObject.SendMessage("OnMouseDown");
}
