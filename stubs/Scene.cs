// Stand-in for the Unity engine: its player loop. The host (the example or a test) builds a scene
// of GameObjects and calls Frame once a frame; the engine's order of messages is kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Scene
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float wake)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

        // A new, empty scene at time 0, as a level load leaves it: the old scene's objects are
        // destroyed; the game's own static state is left as it is.
        public static void Clear()
        {
            doomed.UnionWith(objects);
            EndFrame();
            routines.Clear();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Application.levelAsked = null;
            Application.quit = false;
            GUI.shown.Clear();
        }

        public static void Frame(float seconds = 1 / 60f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var body in objects.SelectMany(o => o.components.OfType<Rigidbody>()))
                body.transform.position += body.velocity * Time.deltaTime;
            foreach (var script in Scripts().Where(s => !s.awoken)) Wake(script);
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            Send("Update");
            foreach (var (owner, routine, wake) in routines.ToList())
            {
                if (wake > Time.time) continue;
                routines.Remove((owner, routine, wake));
                if (owner) Resume(owner, routine);
            }
            Send("LateUpdate");
            foreach (var script in Scripts().Where(s => s.gameObject.GetComponent(typeof(Camera)) != null)) Call(script, "OnPreCull");
            GUI.shown.Clear();
            foreach (var script in Scripts())
            {
                GUI.color = Color.white;
                Call(script, "OnGUI");
            }
            EndFrame();
        }

        // Presses and keys last one frame; what was destroyed in it goes.
        static void EndFrame()
        {
            GUI.pressed.Clear();
            Input.down.Clear();
            Input.up.Clear();
            foreach (var o in doomed)
            {
                o.destroyed = true;
                objects.Remove(o);
            }
            doomed.Clear();
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Send(string message)
        {
            foreach (var script in Scripts()) Call(script, message);
        }

        internal static void Wake(MonoBehaviour script)
        {
            script.awoken = true;
            Call(script, "Awake");
        }

        // Runs a coroutine up to its next yield; a WaitForSeconds puts it off by its seconds.
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        // A script's exception reaches the caller of the frame.
        internal static void Call(MonoBehaviour script, string message, object value = null)
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            var arguments = method.GetParameters().Length == 0 ? null : new[] { value };
            method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }
    }
}
