// Stand-in for the engine's player loop: runs frames, Start and Update, coroutines, and sends touches.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public const float Step = 1f / 30;
        static int frame;
        static readonly HashSet<MonoBehaviour> started = new();
        static readonly List<(IEnumerator routine, float at)> routines = new();

        public static void Reset()
        {
            GameObject.all.Clear();
            started.Clear();
            routines.Clear();
            frame = 0;
            Time.deltaTime = Time.realtimeSinceStartup = 0;
            Screen.sleepTimeout = 0;
        }

        public static void Play(float seconds)
        {
            for (int end = frame + (int)System.MathF.Round(seconds / Step); frame < end;) Frame();
        }

        public static void Frame()
        {
            Time.deltaTime = Step;
            // Time here advances by exactly one Step per frame, so realtimeSinceStartup is frame
            // count times Step, unlike Unity, where it follows the real clock.
            Time.realtimeSinceStartup = ++frame * Step;
            var live = GameObject.all.Where(o => o.activeSelf).SelectMany(Enabled).ToList();
            foreach (var b in live.Where(started.Add))
                if (Send(b, "Start") is IEnumerator routine) Resume(routine);
            foreach (var b in live) Send(b, "Update");
            foreach (var r in routines.Where(r => r.at <= Time.realtimeSinceStartup + Step / 2).ToList())
            {
                routines.Remove(r);
                Resume(r.routine);
            }
        }

        public static void Touch(GameObject target, bool pressed)
        {
            foreach (var b in Enabled(target)) Send(b, pressed ? "OnMouseDown" : "OnMouseUp");
        }

        static IEnumerable<MonoBehaviour> Enabled(GameObject o) => o.components.OfType<MonoBehaviour>().Where(b => b.enabled);

        static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext()) routines.Add((routine, Time.realtimeSinceStartup + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        static object Send(MonoBehaviour b, string message) =>
            b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
    }
}
