// Stand-in for Unity's player loop, which the example host drives: it registers the scenes,
// opens them and runs frames. A frame: Start for behaviours not yet started, Update, coroutines,
// tickers (tweens), a pending scene load, then the objects destroyed during the frame go.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float frameTime = 1f / 30f;
        internal static readonly List<GameObject> roots = new List<GameObject>();
        static readonly List<GameObject> kept = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Func<bool>> tickers = new List<Func<bool>>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static string sceneToLoad;
        static AsyncOperation loading;
        static int frameNumber;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
            public int startFrame;
        }

        public static void registerScene(string name, Action build) => scenes[name] = build;

        /// <summary>
        /// A new game: every object goes, time and the random seed start again.
        /// </summary>
        public static void reset()
        {
            kept.Clear();
            foreach (GameObject root in roots.ToArray())
            {
                destroyNow(root);
            }
            routines.Clear();
            tickers.Clear();
            loading = null;
            Time.timeScale = 1;
            Time.time = 0;
            Random.generator = new System.Random(1);
        }

        public static void loadScene(string name)
        {
            foreach (GameObject root in roots.ToArray())
            {
                if (!kept.Contains(root))
                {
                    destroyNow(root);
                }
            }
            // The old objects go and the new scene is built at once, whereas Unity's LoadScene
            // finishes on the next frame.
            scenes[name]();
        }

        internal static AsyncOperation loadSceneAsync(string name)
        {
            sceneToLoad = name;
            loading = new AsyncOperation();
            return loading;
        }

        internal static void keepOnLoad(GameObject root) => kept.Add(root);

        public static IEnumerable<GameObject> activeObjects()
        {
            var found = new List<GameObject>();
            foreach (GameObject root in roots.ToArray())
            {
                collect(root.transform, found);
            }
            return found;
        }

        static void collect(Transform at, List<GameObject> found)
        {
            if (!at.gameObject.activeSelf)
            {
                return;
            }
            found.Add(at.gameObject);
            for (int i = 0; i < at.childCount; i++)
            {
                collect(at.GetChild(i), found);
            }
        }

        public static void runFrames(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / frameTime); i++)
            {
                frame();
            }
        }

        static void frame()
        {
            frameNumber++;
            // Every frame advances by a fixed 1/30 s times timeScale, unlike Unity, where
            // deltaTime is the measured frame time, so runFrames(1) always gives 30 frames.
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            var behaviours = new List<MonoBehaviour>();
            foreach (GameObject active in activeObjects())
            {
                behaviours.AddRange(active.GetComponents<MonoBehaviour>());
            }
            // Only Start and Update are sent. Unity also sends LateUpdate, FixedUpdate, OnEnable,
            // OnDisable and OnDestroy, which never run in this stub.
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    sendMessage(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy)
                {
                    sendMessage(behaviour, "Update");
                }
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routine.owner == null || !routine.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(routine);
                }
                else if (routine.startFrame != frameNumber && Time.time >= routine.resumeAt && !(routine.body.Current is AsyncOperation op && !op.isDone))
                {
                    step(routine);
                }
            }
            foreach (Func<bool> ticker in tickers.ToArray())
            {
                if (!ticker())
                {
                    tickers.Remove(ticker);
                }
            }
            if (loading != null)
            {
                if (loading.progress >= 0.9f)
                {
                    AsyncOperation done = loading;
                    loading = null;
                    loadScene(sceneToLoad);
                    done.progress = 1;
                    done.isDone = true;
                }
                else
                {
                    loading.progress += 0.3f;
                }
            }
            foreach (Object gone in doomed.ToArray())
            {
                if (gone is GameObject gameObject)
                {
                    destroyNow(gameObject);
                }
                else if (gone is Component component)
                {
                    component.destroyed = true;
                    component.gameObject.components.Remove(component);
                }
            }
            doomed.Clear();
        }

        internal static Coroutine startRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body, startFrame = frameNumber };
            routines.Add(routine);
            step(routine);
            return new Coroutine();
        }

        static void step(Routine routine)
        {
            // Only WaitForSeconds and an unfinished AsyncOperation hold a coroutine back. Any
            // other yielded value, including a Coroutine or IEnumerator that Unity would wait for,
            // lets it resume on the next frame.
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
            }
            else if (routine.body.Current is WaitForSeconds wait)
            {
                routine.resumeAt = Time.time + wait.seconds;
            }
        }

        /// <summary>
        /// Runs the ticker once a frame, after the coroutines, until it answers false.
        /// </summary>
        public static void addTicker(Func<bool> ticker) => tickers.Add(ticker);

        internal static void destroyLater(Object target)
        {
            if (!doomed.Contains(target))
            {
                doomed.Add(target);
            }
        }

        static void destroyNow(GameObject target)
        {
            if (target.destroyed)
            {
                return;
            }
            for (int i = target.transform.childCount - 1; i >= 0; i--)
            {
                destroyNow(target.transform.GetChild(i).gameObject);
            }
            target.transform.SetParent(null);
            roots.Remove(target);
            target.destroyed = true;
            foreach (Component part in target.components)
            {
                part.destroyed = true;
            }
        }

        /// <summary>
        /// Calls a message method (Awake, Start, Update) declared by the behaviour's class or, when
        /// it has none, by the nearest base class that has one.
        /// </summary>
        internal static void sendMessage(MonoBehaviour behaviour, string name)
        {
            Type type = behaviour.GetType();
            if (!messages.TryGetValue((type, name), out MethodInfo method))
            {
                for (Type at = type; method == null && at != typeof(MonoBehaviour); at = at.BaseType)
                {
                    method = at.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[(type, name)] = method;
            }
            // A Start or other message method that returns IEnumerator has its enumerator dropped
            // here, whereas Unity runs it as a coroutine.
            method?.Invoke(behaviour, null);
        }
    }
}
