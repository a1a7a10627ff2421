// Stand-in for the Unity player's frame loop. It is host-facing, not a member that the scripts call: the
// example sets the input and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Object> doomed = new List<Object>();
        static GameObject dragged;

        /// <summary>The scene's objects that are not destroyed.</summary>
        public static IEnumerable<GameObject> Objects => objects;

        internal static IEnumerable<GameObject> Active() => objects.Where(o => o.activeSelf);

        /// <summary>Start for each new script whose object is active; OnMouseDown on the object under
        /// the pointer when the button goes down, OnMouseDrag on it while held; Update on every active,
        /// enabled script; then the frame's destroys.</summary>
        public static void Frame(float step)
        {
            Time.deltaTime = step;
            Input.NextFrame();
            foreach (var script in Scripts().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            if (Input.GetMouseButtonDown(0) && Camera.main != null
                && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out var hit))
            {
                dragged = hit.transform.gameObject;
                dragged.SendMessage("OnMouseDown");
            }
            if (!Input.buttonHeld) dragged = null;
            if (dragged != null) dragged.SendMessage("OnMouseDrag");
            foreach (var script in Scripts().Where(s => s.started && s.enabled)) Call(script, "Update");
            foreach (var obj in doomed)
            {
                obj.destroyed = true;
                if (obj is GameObject gameObject) objects.Remove(gameObject);
            }
            doomed.Clear();
        }

        static List<MonoBehaviour> Scripts() => Active().Select(o => o.GetComponent<MonoBehaviour>()).Where(s => s != null).ToList();

        /// <summary>Calls that method, public or not, on the script; skips a script whose object was
        /// destroyed or hidden earlier in the frame.</summary>
        internal static void Call(MonoBehaviour script, string method)
        {
            var body = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (body != null && script != null && script.gameObject.activeSelf) Safely(() => body.Invoke(script, null));
        }

        /// <summary>As in Unity, a script's exception is printed and the frame goes on.</summary>
        public static void Safely(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                Console.WriteLine($"{e.GetType().Name}: {e.Message}");
            }
        }

        internal static void Destroy(Object obj) => doomed.Add(obj);

        /// <summary>A level change ends the current scene's objects.</summary>
        internal static void Clear()
        {
            foreach (var obj in objects) obj.destroyed = true;
            objects.Clear();
            dragged = null;
        }

        /// <summary>The nearest active object with collider T whose one-unit box holds origin's x and y
        /// and lies ahead of it along z.</summary>
        internal static GameObject Hit<T>(Vector3 origin) => Active()
            .Where(o => o.GetComponent<T>() != null && Math.Abs(o.transform.position.x - origin.x) <= 0.5f
                && Math.Abs(o.transform.position.y - origin.y) <= 0.5f && o.transform.position.z + 0.5f >= origin.z)
            .OrderBy(o => o.transform.position.z).FirstOrDefault();
    }
}
