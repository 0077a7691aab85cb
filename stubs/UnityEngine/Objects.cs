/*
 * Stand-in for Unity's scene objects: Object, GameObject, Component, Behaviour, MonoBehaviour,
 * Transform and Rigidbody, with Unity's meaning. The player loop that drives them is in Host.cs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            // Here destruction takes effect at once, so the object compares equal to null straight
            // away; Unity waits until after the current Update loop. Only a GameObject can be
            // destroyed here, since any other Object fails this cast, unlike Unity, which can also
            // remove a single component.
            GameObject go = (GameObject)obj;
            foreach (Transform child in go.transform.children.ToList()) Destroy(child.gameObject);
            foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().Where(m => m.awoken)) m.Receive("OnDestroy", null);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            go.transform.parent?.children.Remove(go.transform);
            Host.objects.Remove(go);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o && this == o;

        public override int GetHashCode() => base.GetHashCode();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            if (c.Step()) Host.coroutines.Add(c);
            return c;
        }

        // Unity finds a message by name, private or public, with or without its parameter.
        internal bool Receive(string message, object value)
        {
            Type type = GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; t != typeof(MonoBehaviour) && method == null; t = t.BaseType)
                    method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
                messages[(type, message)] = method;
            }
            if (method == null) return false;
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = parameters.Length == 0 ? null
                : new[] { value ?? (parameters[0].ParameterType.IsValueType ? Activator.CreateInstance(parameters[0].ParameterType) : null) };
            try
            {
                method.Invoke(this, args);
            }
            catch (TargetInvocationException e)
            {
                Host.Print("exception in " + type.Name + "." + message + ": " + e.InnerException.Message);
            }
            return true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal string path => transform.parent == null ? name : transform.parent.gameObject.path + "/" + name;

        // The screen is text: switching an object on or off prints it, except while a scene is built.
        public void SetActive(bool value)
        {
            // This stub sends no OnEnable or OnDisable when an object is switched on or off, and a
            // script first switched on gets Awake only at the next Host.Frame. Unity sends these
            // during the call.
            if (activeSelf == value) return;
            activeSelf = value;
            if (!Host.building) Host.Print((value ? "shown: " : "hidden: ") + path);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour m && activeInHierarchy) Host.Awaken(m);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value = null)
        {
            if (!Receive(methodName, value)) Host.Print("SendMessage " + methodName + " has no receiver!");
        }

        // Sends the message to every script of this object; false when none has it.
        internal bool Receive(string message, object value = null)
        {
            bool received = false;
            foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList())
                received |= m.Receive(message, value);
            return received;
        }

        // Finds an active object by its name, or by its path from a root object ("Canvas/joystick").
        public static GameObject Find(string name) =>
            Host.objects.FirstOrDefault(o => o.activeInHierarchy && (name.Contains('/') ? o.path == name : o.name == name));
    }

    public sealed class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent => parentTransform;

        // As in Unity, the world position and rotation stay as they were.
        public void SetParent(Transform newParent)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            position = p;
            rotation = r;
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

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

        public Vector3 eulerAngles => rotation.eulerAngles;

        public Vector3 up => rotation * Vector3.up;

        public Vector3 right => rotation * Vector3.right;

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            if ((worldPosition - position).magnitude > 1e-5f) rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
        }
    }

    // Mass 1 and no gravity or colliders: forces and torques change velocity, drag slows it, and
    // velocity moves the body, once a physics step.
    public sealed class Rigidbody : Component
    {
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;
        public Vector3 velocity;
        public Vector3 angularVelocity;
        Vector3 force, torque;

        public Quaternion rotation
        {
            get => transform.rotation;
            set => transform.rotation = value;
        }

        public void AddForce(Vector3 f) => force += f;

        public void AddTorque(float x, float y, float z) => torque += new Vector3(x, y, z);

        internal void Step(float dt)
        {
            velocity = (velocity + force * (dt / mass)) * Math.Max(0f, 1f - drag * dt);
            // Torque is divided by mass here, unlike Unity, which divides it by the body's inertia
            // tensor.
            angularVelocity = (angularVelocity + torque * (dt / mass)) * Math.Max(0f, 1f - angularDrag * dt);
            force = torque = Vector3.zero;
            transform.position += velocity * dt;
            float speed = angularVelocity.magnitude;
            if (speed > 1e-6f) transform.rotation = Quaternion.AngleAxis(speed * dt * 180f / MathF.PI, angularVelocity) * transform.rotation;
        }
    }
}
