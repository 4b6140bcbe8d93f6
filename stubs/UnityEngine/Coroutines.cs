// Stand-in for part of the Unity engine (UnityEngine.Coroutine, UnityEngine.WaitForSeconds):
// a coroutine resumes next frame after `yield return null`, after some game time after a
// WaitForSeconds, and when another coroutine has ended after `yield return thatCoroutine`.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        // Within this much of the due time counts as due: frames add up 0.02f in floating point.
        private const double TimeTolerance = 1e-4;

        internal readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        private readonly List<Coroutine> waiters = new List<Coroutine>();
        private Coroutine waitingFor;
        private long resumeFrame;
        private double resumeTime;
        private bool running;

        /// <summary>Ended, stopped, or failed.</summary>
        internal bool finished;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool IsDue
        {
            get
            {
                if (finished || running)
                {
                    return false;
                }
                if (!(waitingFor is null))
                {
                    return waitingFor.finished;
                }
                return Engine.frame >= resumeFrame && Engine.time + TimeTolerance >= resumeTime;
            }
        }

        /// <summary>Runs the routine to its next yield and notes what it waits for.</summary>
        internal void Resume()
        {
            if (finished || running)
            {
                return;
            }
            waitingFor = null;
            running = true;
            try
            {
                while (true)
                {
                    bool more;
                    try
                    {
                        more = routine.MoveNext();
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e);
                        finished = true;
                        return;
                    }
                    if (!more)
                    {
                        break;
                    }
                    if (finished)
                    {
                        return;
                    }
                    object current = routine.Current;
                    if (current is IEnumerator nested)
                    {
                        current = Engine.StartRoutine(owner, nested);
                    }
                    if (current is Coroutine other)
                    {
                        if (other.finished)
                        {
                            continue;
                        }
                        waitingFor = other;
                        other.waiters.Add(this);
                        return;
                    }
                    resumeFrame = Engine.NextFrame;
                    resumeTime = current is WaitForSeconds wait ? Engine.time + wait.seconds : 0.0;
                    return;
                }
            }
            finally
            {
                running = false;
            }
            End();
        }

        /// <summary>Stopped: those waiting for it go on when their turn comes.</summary>
        internal void Stop()
        {
            finished = true;
        }

        /// <summary>Ended: those waiting for it go on at once.</summary>
        private void End()
        {
            finished = true;
            foreach (Coroutine waiter in waiters.ToArray())
            {
                if (ReferenceEquals(waiter.waitingFor, this))
                {
                    waiter.Resume();
                }
            }
            waiters.Clear();
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float t)
        {
            seconds = t;
        }
    }
}
