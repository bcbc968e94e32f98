// Stand-in for Unity's UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour and Transform:
// only the members that src/ and the engine's part (example/) call. The engine's loop is in Engine.cs.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        private string nombre;
        internal bool destroyed;

        public virtual string name
        {
            get { return nombre; }
            set { nombre = value; }
        }

        // Like Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        public static T FindObjectOfType<T>()
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>()
        {
            return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        private bool activo = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return activo; }
        }

        public bool activeInHierarchy
        {
            get { return activo && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T();
            componente.gameObject = this;
            components.Add(componente);
            // Awake is not run here during AddComponent but queued in Engine.pendingAwake; Unity
            // runs Awake and OnEnable inside AddComponent when the object is active.
            Engine.pendingAwake.Add(componente);
            return componente;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            return Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.CompareTag(tag));
        }

        // Awake on first activation, then OnEnable; OnDisable and the end of coroutines on deactivation,
        // for this object and every child whose state changes with it.
        public void SetActive(bool value)
        {
            if (activo == value)
            {
                return;
            }
            List<GameObject> arbol = transform.Subtree().Select(t => t.gameObject).ToList();
            HashSet<GameObject> antes = new HashSet<GameObject>(arbol.Where(g => g.activeInHierarchy));
            activo = value;
            foreach (GameObject g in arbol)
            {
                if (g.activeInHierarchy && !antes.Contains(g))
                {
                    Engine.Activate(g.components);
                }
                else if (!g.activeInHierarchy && antes.Contains(g))
                {
                    foreach (Behaviour b in g.components.OfType<Behaviour>().Where(b => b.enabled).ToList())
                    {
                        b.Call("OnDisable");
                    }
                    Engine.routines.RemoveAll(r => r.owner.gameObject == g);
                }
            }
        }

        // As Unity delivers OnMouseDown, OnTriggerEnter and the like: to every behaviour, enabled or not.
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components.ToList())
            {
                // A method name that no component has is skipped silently here; Unity's
                // SendMessage by default logs an error when there is no receiver.
                c.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken;

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return transform.Subtree().Where(t => t == transform || t.gameObject.activeInHierarchy)
                .Select(t => t.gameObject.GetComponent<T>()).FirstOrDefault(c => c != null);
        }

        // Calls one of Unity's messages (Awake, Update, OnTriggerEnter...) or an Invoke, private ones too.
        internal void Call(string methodName, object value = null)
        {
            if (destroyed || !(this is MonoBehaviour))
            {
                return;
            }
            System.Reflection.MethodInfo metodo = GetType().GetMethod(methodName,
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (metodo == null)
            {
                return;
            }
            object[] argumentos = metodo.GetParameters().Length == 0 ? null : new object[] { value };
            try
            {
                metodo.Invoke(this, argumentos);
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                // The message's exception reaches the caller here with its original stack; Unity
                // logs it and goes on with the frame.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    public class Behaviour : Component
    {
        private bool activado = true;

        public bool enabled
        {
            get { return activado; }
            set
            {
                if (activado == value)
                {
                    return;
                }
                activado = value;
                if (awoken && gameObject.activeInHierarchy)
                {
                    Call(value ? "OnEnable" : "OnDisable");
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return activado && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Invocation { owner = this, method = methodName, due = Time.time + time });
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine corrutina = new Coroutine { owner = this, steps = routine };
            // The object's state is not checked here: Unity logs an error and starts nothing on an
            // inactive object, while this stub runs the first step anyway.
            if (corrutina.Step())
            {
                Engine.routines.Add(corrutina);
            }
            return corrutina;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                Engine.routines.Remove(routine);
            }
        }
    }

    public class Transform : Component
    {
        private Vector3 posicion;
        private Transform padre;
        private readonly List<Transform> hijos = new List<Transform>();
        /// <summary>
        /// Changing rotation here leaves the children as they are, while Unity turns and moves them
        /// with the parent.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;

        // Moving an object moves its children with it.
        public Vector3 position
        {
            get { return posicion; }
            set
            {
                Vector3 cambio = value - posicion;
                foreach (Transform t in Subtree().Skip(1))
                {
                    t.posicion = t.posicion + cambio;
                }
                posicion = value;
            }
        }

        public Transform parent
        {
            get { return padre; }
            set { SetParent(value); }
        }

        public void SetParent(Transform parent)
        {
            if (padre != null)
            {
                padre.hijos.Remove(this);
            }
            padre = parent;
            if (padre != null)
            {
                padre.hijos.Add(this);
            }
        }

        internal IEnumerable<Transform> Subtree()
        {
            return new[] { this }.Concat(hijos.ToList().SelectMany(h => h.Subtree()));
        }
    }
}
