// Stands in for the Windows Phone runtime: DispatcherTimer, ticking on the stand-in phone's clock,
// which moves only when the user lets time pass (Phone.Wait).
using System.Collections.Generic;
using System.Linq;

namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
        private static readonly List<DispatcherTimer> running = new List<DispatcherTimer>();
        private static TimeSpan now;
        private TimeSpan due;

        public TimeSpan Interval { get; set; }

        public event EventHandler Tick;

        public void Start()
        {
            due = now + Interval;
            if (!running.Contains(this))
                running.Add(this);
        }

        public void Stop() => running.Remove(this);

        public bool IsEnabled => running.Contains(this);

        /// <summary>Lets time pass: each running timer ticks once per elapsed Interval, in order.</summary>
        internal static void Advance(TimeSpan time)
        {
            var end = now + time;
            for (DispatcherTimer next; (next = running.Where(t => t.due <= end).MinBy(t => t.due)) != null;)
            {
                now = next.due;
                next.due += next.Interval;
                next.Tick?.Invoke(next, EventArgs.Empty);
            }
            now = end;
        }

        /// <summary>A phone that starts an app has no timers of an earlier one running.</summary>
        internal static void StopAll() => running.Clear();
    }
}
