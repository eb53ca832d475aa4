// Part of the stand-in for the capture library (COM EVNOREXCAPTURECTRLLib): its events arrive
// like COM events of an STA object, later and on the thread that made the object.
namespace EVNOREXCAPTURECTRLLib
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Raises events on the SynchronizationContext current when it was made (the UI thread's),
    /// never inside the call that causes them; with no context, in order on a worker.
    /// </summary>
    internal sealed class EventPoster
    {
        private readonly SynchronizationContext _context;
        private readonly object _sync = new object();
        private Task _tail = Task.FromResult(0);

        internal EventPoster()
        {
            _context = SynchronizationContext.Current;
        }

        internal void Post(Action raise)
        {
            if (_context != null)
            {
                _context.Post(delegate { raise(); }, null);
                return;
            }
            lock (_sync)
            {
                _tail = _tail.ContinueWith(delegate { raise(); });
            }
        }
    }
}
