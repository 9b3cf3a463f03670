// Stand-in for Unity's player loop, Time and coroutines; EngineLoop.Run is the one stand-in-only call a host uses to let time pass.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float fixedDeltaTime { get; } = 0.02f;
        public static int frameCount { get; internal set; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    public sealed class WaitUntil : YieldInstruction
    {
        internal readonly Func<bool> predicate;
        public WaitUntil(Func<bool> predicate) => this.predicate = predicate;
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object waitingOn;
        internal double resumeAt;
        internal int resumeFrame;
        internal bool done;
    }

    /// <summary>
    /// The host's side of the engine: runs frames (Start, fixed steps, Update, coroutines, tweens,
    /// then end-of-frame destroys) for a span of time.
    /// </summary>
    public static class EngineLoop
    {
        /// <summary>Length of one rendered frame, in seconds.</summary>
        public static float frameTime = 1f / 60f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Object> toDestroy = new List<Object>();
        private static double now, fixedAccumulator;
        private static bool quitRequested;
        internal static event Action<float> TweenUpdate;

        /// <summary>Runs frames until the given time has passed or the application quits.</summary>
        public static void Run(float seconds)
        {
            double end = now + seconds - 1e-6;
            quitRequested = false;
            while (now < end && !quitRequested) Frame();
        }

        /// <summary>Drops every object, coroutine and tween and sets time back to zero.</summary>
        public static void Reset()
        {
            foreach (var go in objects.ToArray())
            {
                go.destroyed = true;
                foreach (var component in go.components) component.destroyed = true;
            }
            objects.Clear();
            coroutines.Clear();
            toDestroy.Clear();
            now = fixedAccumulator = 0;
            Time.time = 0;
            Time.frameCount = 0;
            TweenReset?.Invoke();
        }

        internal static event Action TweenReset;

        internal static void RequestQuit() => quitRequested = true;

        private static IEnumerable<MonoBehaviour> Behaviours() =>
            objects.ToArray().Where(go => go.activeInHierarchy)
                .SelectMany(go => go.components.ToArray()).OfType<MonoBehaviour>();

        internal static IEnumerable<T> Live<T>() where T : Component =>
            objects.ToArray().Where(go => go.activeInHierarchy).SelectMany(go => go.components.ToArray()).OfType<T>();

        private static void Frame()
        {
            now += frameTime;
            Time.frameCount++;
            Time.time = (float)now;
            foreach (var mb in Behaviours())
            {
                if (!mb.Running || mb.started) continue;
                mb.started = true;
                mb.Send("Start", null);
            }
            fixedAccumulator += frameTime;
            while (fixedAccumulator >= Time.fixedDeltaTime - 1e-9)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                foreach (var mb in Behaviours()) if (mb.Running && mb.started) mb.Send("FixedUpdate", null);
                foreach (var body in Live<Rigidbody>()) body.Step(Time.fixedDeltaTime);
                Resume(c => c.waitingOn is WaitForFixedUpdate);
            }
            foreach (var mb in Behaviours()) if (mb.Running && mb.started) mb.Send("Update", null);
            Resume(c => c.waitingOn switch
            {
                null => Time.frameCount >= c.resumeFrame,
                WaitForSeconds => now >= c.resumeAt - 1e-6,
                WaitUntil w => w.predicate(),
                Coroutine inner => inner.done,
                _ => false,
            });
            TweenUpdate?.Invoke(frameTime);
            var doomed = toDestroy.ToArray();
            toDestroy.Clear();
            foreach (var obj in doomed) obj.DestroyNow();
        }

        internal static void ScheduleDestroy(Object obj)
        {
            if (!toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        internal static void Stop(Coroutine coroutine)
        {
            if (coroutine == null) return;
            coroutine.done = true;
            coroutines.Remove(coroutine);
        }

        internal static void Stop(IEnumerator routine)
        {
            var coroutine = coroutines.Find(c => c.routine == routine);
            if (coroutine != null) Stop(coroutine);
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (var coroutine in coroutines.Where(c => c.owner == owner).ToArray()) Stop(coroutine);
        }

        private static void Resume(Func<Coroutine, bool> ready)
        {
            foreach (var coroutine in coroutines.ToArray())
                if (!coroutine.done && ready(coroutine)) Step(coroutine);
        }

        private static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                Stop(coroutine);
                return;
            }
            var current = coroutine.routine.Current;
            if (current is IEnumerator nested) current = Start(coroutine.owner, nested);
            coroutine.waitingOn = current;
            coroutine.resumeFrame = Time.frameCount + 1;
            if (current is WaitForSeconds wait) coroutine.resumeAt = now + wait.seconds;
        }
    }
}
