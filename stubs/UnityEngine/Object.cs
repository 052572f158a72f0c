// A stand-in for the Unity engine, not the engine: objects, components and transforms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string ownName;
        internal bool destroyed;

        public virtual string name { get => ownName; set => ownName = value; }

        static bool Alive(Object o) => !(o is null) && !o.destroyed;

        public static implicit operator bool(Object o) => Alive(o);
        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Clones the object with a copy of each component, not yet started, under parent.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent, bool worldPositionStays)
        {
            // Unlike Unity, which copies the children too and points references inside the
            // hierarchy at the copies, this copies only the object's own components, whose fields
            // still point where the original's did.
            var clone = new GameObject(original.name + "(Clone)", original.transform.GetType());
            clone.SetActive(original.activeSelf);
            clone.transform.localScale = original.transform.localScale;
            clone.transform.rotation = original.transform.rotation;
            clone.transform.position = original.transform.position;
            clone.transform.SetParent(parent, worldPositionStays);
            foreach (var c in original.GetComponents<Component>().Where(c => !(c is Transform)))
                clone.Attach(c.Copy());
            return clone;
        }

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) => StandIn.doomed.Add(obj);
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public Transform transform { get; }

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = (Transform)Attach(types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            foreach (var type in types.Where(t => !typeof(Transform).IsAssignableFrom(t)))
                AddComponent(type);
            StandIn.objects.Add(this);
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>
        /// Unity runs Awake at once on a new script of an active object; this one only creates the
        /// component.
        /// </summary>
        public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type));
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        /// <summary>
        /// Unity also calls OnEnable or OnDisable on the scripts here; this stub only sets the
        /// flag.
        /// </summary>
        public void SetActive(bool value) => active = value;

        /// <summary>Finds an active object by name.</summary>
        public static GameObject Find(string name) => StandIn.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>Calls the method, public or not, on each of the object's scripts; false if none took it.</summary>
        public bool SendMessage(string methodName, object value = null)
        {
            // Unity's SendMessage returns nothing and logs an error when no script takes the call;
            // this one returns whether any did.
            bool taken = false;
            foreach (var script in activeInHierarchy ? GetComponents<MonoBehaviour>() : new MonoBehaviour[0])
            {
                var method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method == null)
                    continue;
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
                taken = true;
            }
            return taken;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) => StandIn.StartRoutine(this, routine);
        public void StopAllCoroutines() => StandIn.StopRoutines(this);

        internal override Component Copy()
        {
            var copy = (MonoBehaviour)base.Copy();
            copy.started = false;
            return copy;
        }
    }

    public class Transform : Component
    {
        Vector3 local;

        public Transform parent { get; private set; }
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        /// <summary>The parent's position plus the local offset: no rotation or scale in that sum.</summary>
        public Vector3 position
        {
            get => parent is null ? local : parent.position + local;
            set => local = parent is null ? value : value - parent.position;
        }

        public Vector3 TransformPoint(Vector3 point) => position + point;

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            var world = position;
            parent = newParent;
            if (worldPositionStays)
                position = world;
        }
    }

    public class RectTransform : Transform { }
}
