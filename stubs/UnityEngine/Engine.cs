// Stand-in for Unity's player loop; not a Unity class. The engine's part (example/) calls RunFrame to run
// one frame: load what was created, Start, Update, the agents, due Invokes and coroutines, then a scene load.
// Coroutine, WaitForSeconds and Time stand in for Unity's classes of those names.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> pendingAwake = new List<Component>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static int frame;
        internal static string sceneToLoad;

        public static void RunFrame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;

            // Like a scene load: every Awake of the active objects first, then OnEnable.
            Activate(pendingAwake.Where(c => c.gameObject.activeInHierarchy).ToList());

            // Only Start and Update are called in the frame loop; unlike Unity, no FixedUpdate or
            // LateUpdate is ever called, so code placed there does not run in this stub.
            List<MonoBehaviour> comportamientos = objects.ToList().SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in comportamientos)
            {
                StartOnce(b);
            }
            foreach (MonoBehaviour b in comportamientos.Where(b => b.isActiveAndEnabled && !b.destroyed))
            {
                StartOnce(b);
                b.Call("Update");
            }
            foreach (NavMeshAgent agente in Object.FindObjectsOfType<NavMeshAgent>())
            {
                agente.Move(Time.deltaTime);
            }

            Invocation siguiente;
            while ((siguiente = invokes.Where(i => i.due <= Time.time).OrderBy(i => i.due).FirstOrDefault()) != null)
            {
                invokes.Remove(siguiente);
                siguiente.owner.Call(siguiente.method);
            }
            foreach (Coroutine c in routines.ToList())
            {
                if (routines.Contains(c) && c.Due() && !c.Step())
                {
                    routines.Remove(c);
                }
            }

            if (sceneToLoad != null)
            {
                // Every object of the scene goes, with its Invokes and coroutines; static fields stay.
                foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList())
                {
                    Destroy(g);
                }
                pendingAwake.Clear();
                SceneManager.Activate(sceneToLoad);
                sceneToLoad = null;
            }
        }

        // Awake on those not yet awake, all of them first, then OnEnable on the enabled behaviours.
        internal static void Activate(List<Component> components)
        {
            foreach (Component c in components.Where(c => pendingAwake.Contains(c)).ToList())
            {
                pendingAwake.Remove(c);
                c.awoken = true;
                c.Call("Awake");
            }
            foreach (Behaviour b in components.OfType<Behaviour>().Where(b => b.enabled).ToList())
            {
                b.Call("OnEnable");
            }
        }

        private static void StartOnce(MonoBehaviour b)
        {
            if (!b.started && b.awoken && b.isActiveAndEnabled)
            {
                b.started = true;
                b.Call("Start");
            }
        }

        /// <summary>
        /// Destruction takes effect at once here, while Unity's Object.Destroy waits until after
        /// the current Update loop. This stub sends OnDisable but never OnDestroy, which Unity
        /// sends.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            if (obj is GameObject g)
            {
                foreach (Transform t in g.transform.Subtree().Reverse().ToList())
                {
                    foreach (Component c in t.gameObject.components.ToList())
                    {
                        Destroy(c);
                    }
                    t.gameObject.destroyed = true;
                    objects.Remove(t.gameObject);
                }
                g.transform.SetParent(null);
                return;
            }
            Component componente = (Component)obj;
            if (componente is Behaviour b && b.isActiveAndEnabled && componente.awoken)
            {
                b.Call("OnDisable");
            }
            componente.destroyed = true;
            pendingAwake.Remove(componente);
            invokes.RemoveAll(i => i.owner == (object)componente);
            routines.RemoveAll(r => r.owner == (object)componente);
            if (!(componente is Transform))
            {
                componente.gameObject.components.Remove(componente);
            }
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator steps;
        private float hasta;
        private int cuadro;

        // Runs to the next yield; false once the routine has ended.
        internal bool Step()
        {
            if (!steps.MoveNext())
            {
                return false;
            }
            WaitForSeconds espera = steps.Current as WaitForSeconds;
            hasta = espera == null ? 0 : Time.time + espera.seconds;
            cuadro = Engine.frame + 1;
            return true;
        }

        internal bool Due()
        {
            return Engine.frame >= cuadro && Time.time >= hasta;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }
}
