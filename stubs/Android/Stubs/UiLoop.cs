// Stand-in: the UI thread of the device (Android's main looper and its message queue, no real library).
// The host runs it on a thread of its own; RunOnUiThread and Device.Post put work on its queue, and the
// thread's SynchronizationContext posts there too, so `await` in view models resumes on the UI thread as on
// a phone. The context counts the async void methods started on the UI thread that have not finished yet.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.Stubs
{
    public sealed class UiLoop
    {
        private readonly object _lock = new object();
        private readonly Queue<Action> _queue = new Queue<Action>();
        private Thread _thread;
        private bool _stopped;
        private int _running;
        private int _asyncOperations;

        /// <summary>The async void methods started on the UI thread that have not completed.</summary>
        public int PendingAsyncOperations
        {
            get { return Volatile.Read(ref _asyncOperations); }
        }

        public bool IsUiThread
        {
            get { return Thread.CurrentThread == _thread; }
        }

        /// <summary>Nothing is queued or running on the UI thread and no async void method is pending there.</summary>
        public bool IsIdle
        {
            get
            {
                lock (_lock)
                {
                    return _queue.Count == 0 && _running == 0 && _asyncOperations == 0;
                }
            }
        }

        /// <summary>Queues the action; once the loop has stopped it is dropped.</summary>
        public void Post(Action action)
        {
            lock (_lock)
            {
                if (_stopped)
                {
                    return;
                }

                _queue.Enqueue(action);
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// Makes the calling thread the UI thread: installs the hooks and the synchronization context, then runs
        /// the queue until Stop. An exception from queued work is the app crashing: it goes to Device.ReportCrash.
        /// </summary>
        public void Run()
        {
            _thread = Thread.CurrentThread;
            Device.PostToUiThread = Post;
            Device.IsUiThread = () => IsUiThread;
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext(this));
            while (true)
            {
                Action action;
                lock (_lock)
                {
                    while (_queue.Count == 0 && !_stopped)
                    {
                        Monitor.Wait(_lock);
                    }

                    if (_stopped)
                    {
                        _queue.Clear();
                        return;
                    }

                    action = _queue.Dequeue();
                    _running++;
                }

                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Device.ReportCrash(e);
                }
                finally
                {
                    lock (_lock)
                    {
                        _running--;
                    }
                }
            }
        }

        public void Stop()
        {
            lock (_lock)
            {
                _stopped = true;
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>Runs the function on the UI thread and returns its result; its exception comes to the caller.</summary>
        public T Invoke<T>(Func<T> function)
        {
            if (IsUiThread)
            {
                return function();
            }

            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try
                    {
                        result = function();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                while (!done.Wait(100))
                {
                    lock (_lock)
                    {
                        if (_stopped)
                        {
                            throw new InvalidOperationException("The UI loop has stopped.");
                        }
                    }
                }
            }

            if (error != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }

            return result;
        }

        private sealed class UiSynchronizationContext : SynchronizationContext
        {
            private readonly UiLoop _loop;

            public UiSynchronizationContext(UiLoop loop)
            {
                _loop = loop;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _loop.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                _loop.Invoke<object>(() =>
                {
                    d(state);
                    return null;
                });
            }

            public override void OperationStarted()
            {
                Interlocked.Increment(ref _loop._asyncOperations);
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref _loop._asyncOperations);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
