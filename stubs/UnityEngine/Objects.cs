// Stand-in for the Unity engine (not Unity's code): objects, components and scripts, with Unity's
// rule that a destroyed object equals null.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        /// <summary>
        /// Gives the bare name, while Unity's ToString adds the type in brackets after it.
        /// </summary>
        public override string ToString() => name;

        public static void Destroy(Object obj) => Engine.Destroy(obj);
        public static T Instantiate<T>(T original) where T : Object => Engine.Instantiate(original, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Engine.Instantiate(original, position, rotation);
        public static T FindObjectOfType<T>() where T : Object => Engine.Find<T>();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool TryGetComponent<T>(out T component) => gameObject.TryGetComponent(out component);
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls this script's method of that name after that much scaled time.</summary>
        public void Invoke(string methodName, float time) => Engine.Invoke(this, methodName, time);
        public static void print(object message) => Debug.Log(message);
    }

    public class StateMachineBehaviour : Object { }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        /// <summary>A prefab is kept out of the scene: no callbacks, and FindObjectOfType does not see it.</summary>
        internal bool prefab;
        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            Engine.Created(this);
        }

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            T component = Attach((T)Activator.CreateInstance(typeof(T), true));
            if (component is Transform t)
            {
                Transform old = transform;
                components.Remove(old);
                transform = t;
                t.localPosition = old.localPosition;
                t.localScale = old.localScale;
                t.parent = old.parent;
                old.parent?.children.Remove(old);
                foreach (Transform child in old.children.ToArray()) child.parent = t;
            }
            Engine.Wake(this);
            return component;
        }

        /// <summary>
        /// Turning an object off calls nothing on its scripts here, while Unity sends OnDisable to
        /// them.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value) Engine.Wake(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t) return t;
            return default;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components.ToArray())
                if (c is T t) found.Add(t);
            return found.ToArray();
        }

        public bool TryGetComponent<T>(out T component)
        {
            component = GetComponent<T>();
            return component != null;
        }

        /// <summary>Calls the method of that name on each script of this object that has one.</summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
                Engine.Call(script, methodName);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        /// <summary>
        /// rotation and eulerAngles are separate fields here, while in Unity setting either one
        /// changes the other.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;
        /// <summary>Degrees turned round each axis; rotation is not applied to points.</summary>
        public Vector3 eulerAngles;

        public Transform parent
        {
            get => parentTransform;
            // Keeps localPosition, so the world position shifts with the new parent; Unity's
            // parent setter keeps the world position instead.
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                if (value != null) Engine.SetPrefab(gameObject, value.gameObject.prefab);
            }
        }

        public Transform GetChild(int index) => children[index];

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        /// <summary>
        /// Only this transform's own position and scale are applied, with no rotation and no parent
        /// scales; Unity uses the whole world matrix.
        /// </summary>
        public Vector3 TransformPoint(Vector3 point) => position + Vector3.Scale(localScale, point);

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 d = point - position;
            return new Vector3(d.x / localScale.x, d.y / localScale.y, d.z / localScale.z);
        }

        public void Translate(Vector3 translation) => position += translation;

        /// <summary>
        /// relativeTo is ignored and only eulerAngles changes, by plain addition, while Unity turns
        /// the rotation itself.
        /// </summary>
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
    }

    public class RectTransform : Transform
    {
        public Rect rect;
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
    }
}
