// Stand-in for the engine's host: the calls with which the example and the tests build a scene and
// run frames. It draws nothing, plays no sound and does no real physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static int frameCount;
        static Vector2? nextTouch;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>
        /// Begins a touch at that point on the next frame.
        /// </summary>
        public static void Touch(Vector2 point)
        {
            nextTouch = point;
        }

        /// <summary>
        /// Runs frames of 1/60 s for that many seconds.
        /// </summary>
        public static void Run(float seconds)
        {
            for (int i = 0; i < (int)Math.Round(seconds * 60); i++)
            {
                Frame(1 / 60f);
            }
        }

        /// <summary>
        /// Start once, then Update, for each script active in the hierarchy; then the coroutines
        /// whose wait has run out on scaled time; then bodies move and new overlaps are sent; then
        /// destroyed objects go, a pending scene loads and the touch ends.
        /// </summary>
        public static void Frame(float seconds)
        {
            frameCount++;
            Input.touch = nextTouch == null ? (Touch?)null : new Touch { phase = TouchPhase.Began, position = nextTouch.Value };
            nextTouch = null;

            List<MonoBehaviour> scripts = Scripts().Where(s => s.gameObject.activeInHierarchy).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                if (script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    script.Call("Start");
                }
            }
            foreach (MonoBehaviour script in scripts)
            {
                if (script.started && script.gameObject.activeInHierarchy)
                {
                    script.Call("Update");
                }
            }

            double scaled = seconds * Time.timeScale;
            foreach (MonoBehaviour script in Scripts())
            {
                foreach (Coroutine coroutine in script.coroutines.ToList())
                {
                    if (!script.gameObject.activeInHierarchy)
                    {
                        script.coroutines.Clear();
                    }
                    if (!script.coroutines.Contains(coroutine) || coroutine.frame == frameCount)
                    {
                        continue;
                    }
                    coroutine.wait -= scaled;
                    if (coroutine.wait <= 1e-6 && !coroutine.Step())
                    {
                        script.coroutines.Remove(coroutine);
                    }
                }
            }

            foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D>())
            {
                body.transform.position.x += (float)(body.velocity.x * scaled);
                body.transform.position.y += (float)(body.velocity.y * scaled);
            }
            Contacts();

            objects.RemoveAll(o => o.gone);
            SceneManager.LoadPending();
            Input.touch = null;
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        /// <summary>
        /// Two colliders, one with a body, that begin to overlap: OnTriggerEnter2D where either is
        /// a trigger, else OnCollisionEnter2D, to the scripts of both.
        /// </summary>
        static void Contacts()
        {
            Collider2D[] colliders = Object.FindObjectsOfType<Collider2D>();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
            {
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    if ((a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) || !a.Overlaps(b))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (touching.Contains((a, b)))
                    {
                        continue;
                    }
                    bool trigger = a.isTrigger || b.isTrigger;
                    Send(a, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? b : new Collision2D(b));
                    Send(b, trigger ? "OnTriggerEnter2D" : "OnCollisionEnter2D", trigger ? a : new Collision2D(a));
                }
            }
            touching = now;
        }

        static void Send(Component to, string message, object argument)
        {
            foreach (MonoBehaviour script in to.gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                script.Call(message, argument);
            }
        }

        /// <summary>
        /// Gives every unset reference field (public or [SerializeField]) of every script a
        /// placeholder, as a scene file would: the scene's own instance for a script type, a new
        /// blank object for a GameObject, an engine component or an asset.
        /// </summary>
        public static void Fill()
        {
            foreach (MonoBehaviour script in Scripts())
            {
                foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    Type type = field.FieldType;
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField))) && typeof(Object).IsAssignableFrom(type) && field.GetValue(script) == null)
                    {
                        field.SetValue(script, Placeholder(type, field.Name));
                    }
                }
            }
        }

        static Object Placeholder(Type type, string name)
        {
            if (typeof(MonoBehaviour).IsAssignableFrom(type))
            {
                return Scripts().FirstOrDefault(type.IsInstanceOfType);
            }
            if (type == typeof(GameObject))
            {
                return new GameObject(name);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                return new GameObject(name).AddComponent(type);
            }
            return (Object)Activator.CreateInstance(type);
        }

        /// <summary>
        /// Removes every object (as a scene load does).
        /// </summary>
        internal static void Clear()
        {
            objects.Clear();
            touching.Clear();
            nextTouch = null;
            Input.touch = null;
        }

        /// <summary>
        /// Removes every object and stored pref and sets timeScale back to 1.
        /// </summary>
        public static void Reset()
        {
            Clear();
            PlayerPrefs.prefs.Clear();
            Time.timeScale = 1;
            AudioListener.volume = 1;
            TouchScreenKeyboard.visible = false;
            Advertisement.shown.Clear();
            SceneManager.LoadPending(false);
        }
    }
}
