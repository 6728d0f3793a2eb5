// Stand-in for the main-thread scheduler that UniRx's Unity bridge gives (not its code): runs each
// due action inside the engine stand-in's frame loop, on game time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UniRx
{
    public class MainLoopScheduler : IScheduler
    {
        readonly List<(float due, Action action, BooleanDisposable cancel)> queue = new List<(float, Action, BooleanDisposable)>();

        public MainLoopScheduler()
        {
            Engine.Ticked += Run;
            Engine.Cleared += queue.Clear;
        }

        public DateTimeOffset Now => DateTimeOffset.UnixEpoch.AddSeconds(Time.time);

        public IDisposable Schedule(Action action) => Schedule(TimeSpan.Zero, action);

        public IDisposable Schedule(TimeSpan dueTime, Action action)
        {
            var cancel = new BooleanDisposable();
            queue.Add((Time.time + (float)dueTime.TotalSeconds, action, cancel));
            return cancel;
        }

        void Run()
        {
            foreach (var item in queue.ToArray())
            {
                if (item.due > Time.time) continue;
                queue.Remove(item);
                if (!item.cancel.IsDisposed) item.action();
            }
        }
    }
}
