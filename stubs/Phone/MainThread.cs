// Stand-in for the phone's main thread: what the app does after each await runs here, one piece at
// a time, as the platform runs it on its one UI thread.
using System.Threading;

namespace Phone
{
    public class MainThread : SynchronizationContext
    {
        private static readonly object Gate = new object();

        public override void Post(SendOrPostCallback callback, object state)
        {
            ThreadPool.QueueUserWorkItem(_ => Send(callback, state));
        }

        public override void Send(SendOrPostCallback callback, object state)
        {
            lock (Gate)
            {
                SynchronizationContext previous = Current;
                SetSynchronizationContext(this);
                try
                {
                    callback(state);
                }
                finally
                {
                    SetSynchronizationContext(previous);
                }
            }
        }
    }
}
