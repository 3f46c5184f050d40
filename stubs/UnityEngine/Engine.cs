// Stand-in for the Unity engine (not Unity's code): the player loop. It loads scenes that the host
// program builds, calls the scripts' callbacks as Unity does, runs Invoke, Destroy, Instantiate and
// the contacts that the host reports. The members marked "host" are not Unity's: they are what the
// host program needs to play the part of the editor, the input and the physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static double now;
        static double fixedNow;
        static long order;
        static List<GameObject> objects = new List<GameObject>();
        static bool building;
        static string sceneName;
        static string sceneToLoad;
        internal static AsyncOperation asyncLoad;
        static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(double due, long order, Object owner, Action action)> pending = new List<(double, long, Object, Action)>();
        static readonly HashSet<Object> toDestroy = new HashSet<Object>(ReferenceEqualityComparer.Instance);
        static readonly List<(GameObject a, GameObject b)> contacts = new List<(GameObject, GameObject)>();
        static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();

        /// <summary>Host: called when an Animator gets a trigger, so that the host can play the clip.</summary>
        public static Action<Animator, string> OnTrigger;
        /// <summary>Host: called after each physics step, so that the host can report contacts.</summary>
        public static Action OnPhysicsStep;

        internal static string ActiveScene => sceneName;

        /// <summary>Host: a new start of the program, with its saved-data file and its scenes; loads the first.</summary>
        public static void Launch(string prefsPath, Dictionary<string, Action> sceneBuilders, string firstScene)
        {
            toDestroy.Clear();
            now = fixedNow = 0;
            Time.timeScale = 1f;
            Time.frameCount = 0;
            asyncLoad = null;
            sceneToLoad = null;
            scenes = sceneBuilders;
            PlayerPrefs.Open(prefsPath);
            Load(firstScene);
        }

        /// <summary>Host: the shown objects of the active scene, in the order they were made.</summary>
        public static GameObject[] Shown => objects.Where(go => !go.destroyed && go.activeInHierarchy).ToArray();

        /// <summary>Host: a prefab, kept out of the scene.</summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            SetPrefab(go, true);
            return go;
        }

        /// <summary>Host: runs one frame of 1/60 s of unscaled time.</summary>
        public static void Frame()
        {
            Time.frameCount++;
            Time.deltaTime = Time.frameStep * Time.timeScale;
            Starts();
            now += Time.deltaTime;
            while (fixedNow + Time.fixedDeltaTime <= now + 1e-7)
            {
                fixedNow += Time.fixedDeltaTime;
                Starts();
                Each("FixedUpdate");
                Rigidbody2D.Step(Shown);
                OnPhysicsStep?.Invoke();
                foreach ((GameObject a, GameObject b) in contacts.ToArray())
                {
                    Send(a, "OnCollisionStay2D", new Collision2D(b));
                    Send(b, "OnCollisionStay2D", new Collision2D(a));
                }
            }
            Starts();
            Each("Update");
            RunDue();
            Each("LateUpdate");
            EndOfFrame();
        }

        /// <summary>Host: Start for every script that is due to get it before its first update.</summary>
        public static void Starts()
        {
            foreach (MonoBehaviour script in Scripts())
                if (script.awoken && !script.started && !script.destroyed && script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    Call(script, "Start");
                }
        }

        /// <summary>Host: the end of a frame: destroyed objects go, and a scene that is due is loaded.</summary>
        public static void EndOfFrame()
        {
            foreach (Object obj in toDestroy.ToArray())
            {
                if (obj is GameObject go)
                {
                    go.transform.parent?.children.Remove(go.transform);
                    foreach (GameObject part in Tree(go))
                    {
                        part.destroyed = true;
                        foreach (Component c in part.components) c.destroyed = true;
                        objects.Remove(part);
                    }
                }
                else if (obj is Component c)
                {
                    c.destroyed = true;
                    c.gameObject.components.Remove(c);
                }
            }
            toDestroy.Clear();
            pending.RemoveAll(p => Object.IsNull(p.owner));
            contacts.RemoveAll(p => p.a.destroyed || p.b.destroyed);
            if (asyncLoad != null && asyncLoad.allowSceneActivation)
            {
                sceneToLoad = asyncLoad.sceneName;
                asyncLoad = null;
            }
            if (sceneToLoad != null) Load(sceneToLoad);
        }

        /// <summary>Host: runs the action after that much scaled time, unless the owner is destroyed first.</summary>
        public static void After(Object owner, float seconds, Action action) => pending.Add((now + seconds, order++, owner, action));

        /// <summary>Host: the two objects start touching: OnCollisionEnter2D on the scripts of each.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            if (Touching(a, b) >= 0 || ReferenceEquals(a, b)) return;
            contacts.Add((a, b));
            Send(a, "OnCollisionEnter2D", new Collision2D(b));
            Send(b, "OnCollisionEnter2D", new Collision2D(a));
        }

        /// <summary>Host: the two objects stop touching: OnCollisionExit2D on the scripts of each.</summary>
        public static void Part(GameObject a, GameObject b)
        {
            int i = Touching(a, b);
            if (i < 0) return;
            contacts.RemoveAt(i);
            Send(a, "OnCollisionExit2D", new Collision2D(b));
            Send(b, "OnCollisionExit2D", new Collision2D(a));
        }

        /// <summary>Host: runs a piece of the game, printing what it throws as Unity's console does.</summary>
        public static void Safely(Action action)
        {
            try { action(); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
            catch (Exception e) { Report(e); }
        }

        static void Report(Exception e)
        {
            string where = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim();
            Console.WriteLine($"{e.GetType().Name}: {e.Message}" + (where == null ? "" : $" ({where})"));
        }

        static int Touching(GameObject a, GameObject b) =>
            contacts.FindIndex(p => ReferenceEquals(p.a, a) && ReferenceEquals(p.b, b) || ReferenceEquals(p.a, b) && ReferenceEquals(p.b, a));

        static void Send(GameObject go, string message, Collision2D collision)
        {
            if (go.destroyed || !go.activeInHierarchy) return;
            foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
                if (!script.destroyed) Call(script, message, collision);
        }

        internal static void Created(GameObject go)
        {
            objects.Add(go);
        }

        internal static void SetPrefab(GameObject go, bool prefab)
        {
            foreach (GameObject part in Tree(go))
            {
                if (part.prefab == prefab) continue;
                part.prefab = prefab;
                if (prefab) objects.Remove(part);
                else objects.Add(part);
            }
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToArray())
                foreach (GameObject part in Tree(child.gameObject))
                    yield return part;
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            objects.ToArray().SelectMany(go => go.components.ToArray()).OfType<MonoBehaviour>();

        /// <summary>Awake for the scripts that come to life on a shown object of the scene.</summary>
        internal static void Wake(GameObject go)
        {
            if (building || go.prefab || go.destroyed || !go.activeInHierarchy) return;
            foreach (GameObject part in Tree(go))
                if (part.activeInHierarchy)
                    foreach (MonoBehaviour script in part.GetComponents<MonoBehaviour>())
                        if (!script.awoken)
                        {
                            script.awoken = true;
                            Call(script, "Awake");
                        }
        }

        static void Each(string message)
        {
            foreach (MonoBehaviour script in Scripts())
                if (script.started && !script.destroyed && script.gameObject.activeInHierarchy)
                    Call(script, message);
        }

        static void RunDue()
        {
            foreach (var p in pending.Where(p => p.due <= now + 1e-7).OrderBy(p => p.due).ThenBy(p => p.order).ToArray())
            {
                pending.Remove(p);
                if (!Object.IsNull(p.owner)) Safely(p.action);
            }
        }

        static void Load(string name)
        {
            sceneToLoad = null;
            foreach (GameObject go in objects) go.destroyed = true;
            objects = new List<GameObject>();
            pending.Clear();
            contacts.Clear();
            sceneName = name;
            building = true;
            try { scenes[name](); }
            finally { building = false; }
            foreach (GameObject go in objects.ToArray()) Wake(go);
        }

        internal static void LoadScene(string name) => sceneToLoad = name;

        internal static MethodInfo Method(Type type, string name, Type argument = null)
        {
            if (methods.TryGetValue((type, name, argument), out MethodInfo found)) return found;
            Type[] signature = argument == null ? Type.EmptyTypes : new[] { argument };
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, signature, null);
            return methods[(type, name, argument)] = found;
        }

        internal static void Call(MonoBehaviour script, string name, object argument = null)
        {
            MethodInfo method = Method(script.GetType(), name, argument?.GetType());
            if (method != null) Safely(() => method.Invoke(script, argument == null ? null : new[] { argument }));
        }

        internal static void Invoke(MonoBehaviour script, string name, float time)
        {
            if (Method(script.GetType(), name) == null)
                Console.WriteLine($"Trying to Invoke method: {script.GetType().Name}.{name} couldn't be called.");
            else
                After(script, time, () => Call(script, name));
        }

        internal static void Destroy(Object obj)
        {
            if (!Object.IsNull(obj)) toDestroy.Add(obj);
        }

        internal static T Find<T>() where T : Object
        {
            foreach (GameObject go in Shown)
                foreach (Component c in go.components)
                    if (c is T t && !c.destroyed) return t;
            return null;
        }

        internal static T Instantiate<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = Copy(source, null, copies);
            foreach (KeyValuePair<Object, Object> pair in copies)
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, copies);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            SetPrefab(copy, false);
            Wake(copy);
            return (T)copies[original];
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(source.name);
            SetPrefab(copy, true);
            copies[source] = copy;
            if (source.transform is RectTransform rect)
            {
                RectTransform made = copy.AddComponent<RectTransform>();
                made.rect = rect.rect;
                made.pivot = rect.pivot;
            }
            foreach (Component c in source.components)
                copies[c] = c is Transform ? copy.transform : copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.rotation = source.transform.rotation;
            if (parent != null) copy.transform.parent = parent;
            if (!source.activeSelf) copy.SetActive(false);
            foreach (Transform child in source.transform.children)
                Copy(child.gameObject, copy.transform, copies);
            return copy;
        }

        /// <summary>Copies what Unity serializes: public and [SerializeField] fields, not delegates.</summary>
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> copies)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    object value = f.GetValue(from);
                    if (value is Object o && copies.TryGetValue(o, out Object mine)) value = mine;
                    else if (value is Object[] list)
                    {
                        Array array = Array.CreateInstance(list.GetType().GetElementType(), list.Length);
                        for (int i = 0; i < list.Length; i++)
                            array.SetValue(list[i] != null && copies.TryGetValue(list[i], out Object m) ? m : list[i], i);
                        value = array;
                    }
                    f.SetValue(to, value);
                }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Engine.ActiveScene };

        /// <summary>The new scene replaces the active one at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);

        /// <summary>The new scene replaces the active one at the end of a frame in which allowSceneActivation is true.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.asyncLoad = new AsyncOperation { sceneName = sceneName };
    }
}

namespace UnityEngine
{
    public class AsyncOperation
    {
        internal string sceneName;
        public bool allowSceneActivation = true;
    }
}
