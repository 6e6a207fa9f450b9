// Stand-in only, not part of Unity's API: the engine's player loop, driven by the host one frame at
// a time in simulated time. Unity calls these messages itself; here the host calls Step.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        private static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>Every exception a message or coroutine threw, as Unity would log it.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>Runs frames of Time.fixedDeltaTime until the given simulated seconds have passed.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / Time.fixedDeltaTime);
            for (int i = 0; i < frames; i++)
            {
                Step();
            }
        }

        /// <summary>One frame: Start, FixedUpdate, 2D physics, Update, coroutines, LateUpdate, destroys, end of frame.</summary>
        public static void Step()
        {
            Time.frameCount++;
            Time.deltaTime = Time.fixedDeltaTime;
            Time.now += Time.fixedDeltaTime;
            RunStarts();
            Broadcast("FixedUpdate");
            Physics2D.Simulate(contacts);
            Broadcast("Update");
            ResumeCoroutines(false);
            Broadcast("LateUpdate");
            ProcessDestroys();
            ResumeCoroutines(true);
            ProcessDestroys();
        }

        /// <summary>The app losing (false) or regaining (true) focus.</summary>
        public static void SetApplicationFocus(bool focus)
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.awoken && !behaviour.isDestroyed && behaviour.gameObject.activeInHierarchy)
                {
                    Send(behaviour, "OnApplicationFocus", focus);
                }
            }
        }

        internal static void Send(MonoBehaviour behaviour, string message, object argument = null)
        {
            try
            {
                behaviour.SendMessageNow(message, argument);
            }
            catch (Exception e)
            {
                Errors.Add(e);
                Debug.LogException(e);
            }
        }

        private static void RunStarts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                {
                    if (!behaviour.started && behaviour.awoken && !behaviour.isDestroyed && behaviour.isActiveAndEnabled)
                    {
                        behaviour.started = true;
                        any = true;
                        Send(behaviour, "Start");
                    }
                }
            }
        }

        private static void Broadcast(string message)
        {
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started && !behaviour.isDestroyed && behaviour.HasMessage(message) && behaviour.isActiveAndEnabled)
                {
                    Send(behaviour, message);
                }
            }
        }

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                behaviours.Add(behaviour);
                Send(behaviour, "Awake");
            }
            if (behaviour.enabledValue && !behaviour.isDestroyed && behaviour.gameObject.activeInHierarchy)
            {
                Send(behaviour, "OnEnable");
            }
        }

        /// <summary>Awake (first time) and OnEnable down a hierarchy that has just become active.</summary>
        internal static void Activate(GameObject gameObject)
        {
            if (!gameObject.activeSelfValue || gameObject.isDestroyed)
            {
                return;
            }
            foreach (Component component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour behaviour && gameObject.activeInHierarchy)
                {
                    Wake(behaviour);
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                if (gameObject.activeInHierarchy)
                {
                    Activate(child.gameObject);
                }
            }
        }

        /// <summary>OnDisable down a hierarchy that is about to become inactive; its coroutines stop.</summary>
        internal static void Deactivate(GameObject gameObject)
        {
            if (!gameObject.activeSelfValue)
            {
                return;
            }
            foreach (Component component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour behaviour && behaviour.awoken)
                {
                    StopCoroutines(behaviour);
                    if (behaviour.enabledValue)
                    {
                        Send(behaviour, "OnDisable");
                    }
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                Deactivate(child.gameObject);
            }
        }

        internal static void QueueDestroy(Object obj)
        {
            if (!destroyQueue.Contains(obj))
            {
                destroyQueue.Add(obj);
            }
        }

        private static void ProcessDestroys()
        {
            while (destroyQueue.Count > 0)
            {
                Object obj = destroyQueue[0];
                destroyQueue.RemoveAt(0);
                if (obj.isDestroyed)
                {
                    continue;
                }
                if (obj is GameObject gameObject)
                {
                    if (gameObject.activeInHierarchy)
                    {
                        Deactivate(gameObject);
                    }
                    gameObject.transform.AttachTo(null);
                    DestroyHierarchy(gameObject);
                }
                else if (obj is Component component)
                {
                    if (component is MonoBehaviour behaviour && behaviour.awoken)
                    {
                        StopCoroutines(behaviour);
                        if (behaviour.isActiveAndEnabled)
                        {
                            Send(behaviour, "OnDisable");
                        }
                        Send(behaviour, "OnDestroy");
                        behaviours.Remove(behaviour);
                    }
                    component.gameObject.components.Remove(component);
                    component.isDestroyed = true;
                }
                else
                {
                    obj.isDestroyed = true;
                }
            }
        }

        private static void DestroyHierarchy(GameObject gameObject)
        {
            foreach (Component component in gameObject.components)
            {
                if (component is MonoBehaviour behaviour && behaviour.awoken)
                {
                    StopCoroutines(behaviour);
                    Send(behaviour, "OnDestroy");
                    behaviours.Remove(behaviour);
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                DestroyHierarchy(child.gameObject);
            }
            foreach (Component component in gameObject.components)
            {
                component.isDestroyed = true;
            }
            gameObject.isDestroyed = true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine coroutine in coroutines)
            {
                if (coroutine.owner == (object)owner)
                {
                    coroutine.done = true;
                }
            }
        }

        private static void Advance(Coroutine coroutine)
        {
            try
            {
                if (!coroutine.routine.MoveNext())
                {
                    coroutine.done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                coroutine.done = true;
                Errors.Add(e);
                Debug.LogException(e);
                return;
            }
            object current = coroutine.routine.Current;
            coroutine.waitFrame = Time.frameCount;
            coroutine.waitEndOfFrame = current is WaitForEndOfFrame;
            coroutine.waitUntil = current is WaitForSeconds wait ? Time.now + wait.seconds - 1e-4 : 0;
            coroutine.waitFor = current as Coroutine;
        }

        private static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.done || coroutine.waitEndOfFrame != endOfFrame)
                {
                    continue;
                }
                if (coroutine.owner.isDestroyed || !coroutine.owner.gameObject.activeInHierarchy)
                {
                    coroutine.done = true;
                    continue;
                }
                if (!endOfFrame && (coroutine.waitFrame >= Time.frameCount || Time.now < coroutine.waitUntil || (coroutine.waitFor != null && !coroutine.waitFor.done)))
                {
                    continue;
                }
                Advance(coroutine);
            }
            coroutines.RemoveAll(c => c.done);
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal int waitFrame;
        internal bool waitEndOfFrame;
        internal double waitUntil;
        internal Coroutine waitFor;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }
}
