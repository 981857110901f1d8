// Stand-in for the Unity engine: a plain host that lets the game's scripts run outside Unity.
// It keeps the scene's objects, calls Awake when a component is added, Start before its first
// Update and Update each frame, runs Invoke timers and coroutines on a clock of 60 frames a second,
// and destroys objects at the end of the frame. Engine is the host's side of it: the example runs
// frames and holds the mouse button down through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(GameObject obj)
        {
            Engine.doomed.Add(obj);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in original.components.Skip(1))
            {
                copy.AddComponent(component.GetType());
            }
            return copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Engine.kept.Add(target as GameObject ?? ((Component)target).gameObject);
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool live;
        public string tag = "Untagged";

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            AddComponent(typeof(Transform));
            live = inScene;
            if (inScene)
            {
                Engine.scene.Add(this);
            }
        }

        public Transform transform => (Transform)components[0];
        public GameObject gameObject => this;

        /// <summary>
        /// Sees only the objects of the loaded scene and those kept across loads.
        /// </summary>
        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (live)
            {
                Engine.Call(component, "Awake");
            }
            return component;
        }

        /// <summary>
        /// Calls the method of that name, public or private, on each script of this object.
        /// </summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                received |= Engine.Call(behaviour, methodName, value);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Console.WriteLine($"error: SendMessage {methodName} has no receiver!");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    /// <summary>
    /// Position and rotation are kept relative to the parent, so children move with it.
    /// </summary>
    public class Transform : Component
    {
        Transform parentTransform;
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
            set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        /// <summary>
        /// A new parent keeps the object where it stands in the world.
        /// </summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                parentTransform = value;
                position = worldPosition;
                rotation = worldRotation;
            }
        }

        public void Rotate(Vector3 eulers)
        {
            localRotation = localRotation * Quaternion.Euler(eulers);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }

        /// <summary>
        /// Runs the routine up to its first yield now, then one step a frame after the next Updates.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.coroutines.Add((this, routine));
            }
        }
    }

    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        internal static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
        internal static readonly List<(MonoBehaviour by, string method, double at)> invokes = new List<(MonoBehaviour, string, double)>();
        internal static readonly List<(MonoBehaviour by, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();
        internal static double time;
        internal static bool mouseHeld;
        internal static string sceneName = "";

        /// <summary>
        /// The mouse button reads as down during the next frame.
        /// </summary>
        public static void HoldMouseButton()
        {
            mouseHeld = true;
        }

        public static void RunFrame()
        {
            time += Time.deltaTime;
            var behaviours = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            var resuming = coroutines.ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.gameObject.live))
            {
                Call(behaviour, "Update");
            }
            foreach (var invoke in invokes.Where(i => i.at <= time + 1e-6 || !i.by.gameObject.live).ToList())
            {
                invokes.Remove(invoke);
                if (invoke.by.gameObject.live)
                {
                    Call(invoke.by, invoke.method);
                }
            }
            foreach (var coroutine in resuming)
            {
                if (!coroutine.by.gameObject.live || !coroutine.routine.MoveNext())
                {
                    coroutines.Remove(coroutine);
                }
            }
            RemoveAll(o => Under(o.transform, doomed));
            doomed.Clear();
            mouseHeld = false;
        }

        internal static void RemoveAll(Func<GameObject, bool> match)
        {
            foreach (var o in scene.Where(match).ToList())
            {
                scene.Remove(o);
                o.live = false;
            }
        }

        internal static bool Under(Transform t, HashSet<GameObject> roots) => t != null && (roots.Contains(t.gameObject) || Under(t.parent, roots));

        /// <summary>
        /// Calls a script's method by name. An exception is printed and the game goes on, as in Unity.
        /// </summary>
        internal static bool Call(object target, string methodName, object value = null)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                return false;
            }
            try
            {
                method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine($"error: {e.InnerException.GetType().Name} in {target.GetType().Name}.{methodName}: {e.InnerException.Message}");
            }
            return true;
        }
    }

    /// <summary>
    /// Loads a prefab from the Resources folder beside the build: a text file that names the
    /// prefab's scripts, one a line, with # before a comment line.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!File.Exists(file))
            {
                return null;
            }
            var prefab = new GameObject(path, false);
            foreach (string line in File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l != "" && !l.StartsWith("#")))
            {
                prefab.AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(line)).First(t => t != null));
            }
            return prefab;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.sceneName };

        /// <summary>
        /// Every object goes but those kept by DontDestroyOnLoad and their children; the host then
        /// builds the new scene's objects.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.RemoveAll(o => !Engine.Under(o.transform, Engine.kept));
            Engine.sceneName = sceneName;
        }
    }
}
