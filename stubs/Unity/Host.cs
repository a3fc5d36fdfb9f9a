// The host side of the Unity stand-in: what the engine itself does around the scripts. It steps
// frames (Start before a script's first Update, then Update, due Invokes and coroutines,
// LateUpdate), presses keys and the mouse, and clears the scene between runs. Scenes are not
// written: whoever runs the game lays the objects out in code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>The length of one frame before Time.timeScale, in seconds.</summary>
        public static float step = 0.02f;
        /// <summary>Where Debug.Log writes.</summary>
        public static TextWriter log = Console.Out;

        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Scheduled> scheduled = new List<Scheduled>();
        static float scaledTime;

        class Scheduled
        {
            public MonoBehaviour owner;
            public float due;
            public string method;
            public IEnumerator routine;
        }

        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                Time.deltaTime = step * Time.timeScale;
                scaledTime += Time.deltaTime;
                Each(s => { if (!s.started) { s.started = true; s.Send("Start"); } });
                Each(s => { if (s.started) s.Send("Update"); });
                foreach (Scheduled item in scheduled.ToArray())
                {
                    if (item.due > scaledTime) continue;
                    scheduled.Remove(item);
                    if (!item.owner) continue;
                    if (item.method != null) item.owner.Send(item.method);
                    else Resume(item.owner, item.routine);
                }
                Each(s => { if (s.started) s.Send("LateUpdate"); });
                Input.Release();
            }
        }

        /// <summary>Runs frames for about that many seconds of unscaled time.</summary>
        public static void Seconds(float seconds) { Frame((int)Math.Ceiling(seconds / step)); }

        /// <summary>The key is down for the next frame.</summary>
        public static void Press(KeyCode key) { Input.keys.Add(key); }

        /// <summary>The left mouse button goes down at the pointer in the next frame.</summary>
        public static void Click() { Input.mouseDown = true; }

        public static void Point(Vector3 screenPosition) { Input.mousePosition = screenPosition; }

        /// <summary>Unloads the scene: every object is disabled and destroyed.</summary>
        public static void ClearScene()
        {
            foreach (GameObject go in scene.ToArray()) Object.Destroy(go);
            scheduled.Clear();
            Input.Release();
        }

        /// <summary>A new run: no scene, no saved values, no recorded requests.</summary>
        public static void Clear()
        {
            ClearScene();
            PlayerPrefs.ints.Clear();
            Time.timeScale = 1f;
            Application.loadedLevel = 0;
            Application.loadedLevelName = null;
            Application.quitAsked = false;
            Application.openedURL = null;
        }

        /// <summary>
        /// Gives each unassigned public GameObject, component or asset field of the script, and each
        /// empty slot of an assigned array, a new object named after the field, as a loaded scene would.
        /// </summary>
        public static T Fill<T>(T script) where T : MonoBehaviour
        {
            foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Array array = field.GetValue(script) as Array;
                if (array != null)
                {
                    for (int i = 0; i < array.Length; i++)
                        if (array.GetValue(i) == null) array.SetValue(Make(field.FieldType.GetElementType(), field.Name + i), i);
                }
                else if (field.GetValue(script) == null)
                {
                    field.SetValue(script, Make(field.FieldType, field.Name));
                }
            }
            return script;
        }

        static Object Make(Type type, string name)
        {
            if (type == typeof(GameObject)) return new GameObject(name);
            if (type == typeof(Transform)) return new GameObject(name).transform;
            if (typeof(Component).IsAssignableFrom(type)) return new GameObject(name).AddComponent(type);
            if (!typeof(Object).IsAssignableFrom(type)) return null;
            Object asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }

        internal static void Schedule(MonoBehaviour owner, float delay, string method, IEnumerator routine)
        {
            scheduled.Add(new Scheduled { owner = owner, due = scaledTime + delay, method = method, routine = routine });
        }

        /// <summary>Runs the routine to its next yield; WaitForSeconds waits in scaled time, anything else a frame.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            Schedule(owner, wait != null ? wait.seconds : 0f, null, routine);
        }

        static void Each(Action<MonoBehaviour> call)
        {
            foreach (GameObject go in scene.ToArray())
                foreach (MonoBehaviour script in go.Scripts())
                    if (script && go.activeSelf && script.enabled) call(script);
        }
    }
}
