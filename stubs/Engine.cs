// Stand-in for the Unity player loop and scene loading (UnityEngine.SceneManagement.SceneManager).
// Engine is the host's side: the start registers scenes built in code, loads one and runs frames.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Seconds of one frame at time scale 1 (a power of two keeps positions exact).</summary>
        public const float FrameTime = 1f / 64;
        const float Gravity = -9.81f;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
            public bool done;
        }

        static readonly Dictionary<int, System.Action> scenes = new Dictionary<int, System.Action>();
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<GameObject> doomed = new List<GameObject>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static int? sceneToLoad;
        static double time;

        /// <summary>The live objects of the current scene.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;
        public static int SceneIndex { get; private set; } = -1;
        /// <summary>Set by Application.Quit; the start ends after that frame.</summary>
        public static bool QuitRequested;

        public static void RegisterScene(int index, System.Action build) => scenes[index] = build;

        /// <summary>Keeps a prefab out of play; Instantiate puts its clones in the scene.</summary>
        public static void Prefab(GameObject gameObject) => objects.Remove(gameObject);

        /// <summary>Replaces every object of the current scene with the scene registered under index.</summary>
        public static void Load(int index)
        {
            objects.ForEach(o => o.destroyed = true);
            objects.Clear();
            routines.Clear();
            touching.Clear();
            started.Clear();
            SceneIndex = index;
            scenes[index]();
            StartBehaviours();
        }

        /// <summary>One frame: Start, physics and its messages, Update, coroutines, then destroys and scene loads.</summary>
        public static void Step()
        {
            float delta = FrameTime * Time.timeScale;
            time += delta;
            StartBehaviours();
            Physics(delta);
            foreach (var behaviour in Behaviours())
            {
                if (behaviour.gameObject.activeSelf)
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (var routine in routines.ToList())
            {
                if (!routine.owner.gameObject.destroyed && time >= routine.until)
                {
                    Advance(routine);
                }
            }
            foreach (var gameObject in doomed)
            {
                gameObject.destroyed = true;
                objects.Remove(gameObject);
            }
            doomed.Clear();
            routines.RemoveAll(r => r.done || r.owner.gameObject.destroyed);
            if (sceneToLoad is int index)
            {
                sceneToLoad = null;
                Load(index);
            }
        }

        internal static void Add(GameObject gameObject) => objects.Add(gameObject);

        internal static void Destroy(GameObject gameObject) => doomed.Add(gameObject);

        internal static void LoadAtEndOfFrame(int index) => sceneToLoad = index;

        internal static void Forget(Collider collider) => touching.RemoveWhere(p => p.Item1 == collider || p.Item2 == collider);

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Advance(routine);
        }

        static void Advance(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routine.done = true;
                return;
            }
            routine.until = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();

        static void StartBehaviours()
        {
            foreach (var behaviour in Behaviours())
            {
                if (started.Add(behaviour))
                {
                    // Only Start, Update, OnTriggerEnter and OnCollisionEnter are ever sent here;
                    // Unity also sends Awake, OnEnable, FixedUpdate, the exit messages and more.
                    Send(behaviour, "Start");
                }
            }
        }

        /// <summary>Moves bodies by their velocity, then sends enter messages for boxes that begin to overlap.</summary>
        static void Physics(float delta)
        {
            var live = objects.Where(o => o.activeSelf).ToList();
            var withBody = live.Where(o => o.GetComponent<Rigidbody>() != null).ToHashSet();
            // Bodies move once per frame by that frame's scaled time, where Unity steps physics at
            // a fixed interval.
            foreach (var body in withBody.Select(o => o.GetComponent<Rigidbody>()))
            {
                if (body.useGravity)
                {
                    body.velocity.y += Gravity * delta;
                }
                var p = body.transform.position;
                body.transform.position = new Vector3(p.x + body.velocity.x * delta, p.y + body.velocity.y * delta, p.z + body.velocity.z * delta);
            }
            var boxes = live.SelectMany(o => o.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            var entered = new List<(Collider, Collider)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider a = boxes[i], b = boxes[j];
                    bool anyBody = withBody.Contains(a.gameObject) || withBody.Contains(b.gameObject);
                    if (a.gameObject != b.gameObject && anyBody && Overlap(a, b) && now.Add((a, b)) && !touching.Contains((a, b)))
                    {
                        entered.Add((a, b));
                    }
                }
            }
            touching = now;
            foreach (var (a, b) in entered)
            {
                if (a.isTrigger || b.isTrigger)
                {
                    SendAll(a.gameObject, "OnTriggerEnter", b);
                    SendAll(b.gameObject, "OnTriggerEnter", a);
                }
                else
                {
                    // Solid boxes that meet get OnCollisionEnter but are never pushed apart, so
                    // they pass through each other; Unity would stop them.
                    SendAll(a.gameObject, "OnCollisionEnter", new Collision(b.gameObject));
                    SendAll(b.gameObject, "OnCollisionEnter", new Collision(a.gameObject));
                }
            }
        }

        static bool Overlap(BoxCollider a, BoxCollider b)
        {
            Vector3 p = a.transform.position, q = b.transform.position;
            // Only x and y are compared, and the box never turns with its rotation, unlike Unity's
            // box collider, which is three-dimensional and rotates with its object.
            return System.Math.Abs(p.x - q.x) < (a.size.x + b.size.x) / 2 && System.Math.Abs(p.y - q.y) < (a.size.y + b.size.y) / 2;
        }

        static void SendAll(GameObject gameObject, string message, object argument)
        {
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
            {
                Send(behaviour, message, argument);
            }
        }

        /// <summary>Calls the message by name, private or public, as the engine does.</summary>
        static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
        {
            var method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, arguments);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Replaces the scene at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.LoadAtEndOfFrame(sceneBuildIndex);
    }
}
