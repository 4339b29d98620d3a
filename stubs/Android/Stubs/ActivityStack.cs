// Stand-in: the device's activity manager (Android's back stack of one task, no real library). Starting an
// activity and finishing one are queued on the UI thread, as on Android; the lifecycle callbacks run in
// Android's order: the old top pauses, the new one is created, started and resumed, then the old one stops
// (or is finished when it is marked NoHistory). Finishing the top pauses it, resumes the one below, then
// stops and destroys it; its dialogs close with it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

namespace Android.Stubs
{
    public static class ActivityStack
    {
        private enum State
        {
            Created,
            Started,
            Resumed,
            Paused,
            Stopped,
            Destroyed,
        }

        private static readonly object Lock = new object();
        private static readonly List<Activity> Stack = new List<Activity>();
        private static readonly Dictionary<Activity, State> States = new Dictionary<Activity, State>();

        /// <summary>The activities of the task, bottom first.</summary>
        public static IList<Activity> Activities
        {
            get
            {
                lock (Lock)
                {
                    return Stack.ToList();
                }
            }
        }

        /// <summary>The activity on top (the one the user sees), or null.</summary>
        public static Activity Top
        {
            get
            {
                lock (Lock)
                {
                    return Stack.Count == 0 ? null : Stack[Stack.Count - 1];
                }
            }
        }

        /// <summary>The activity the launcher starts: the one marked [Activity(MainLauncher = true)] in the assembly.</summary>
        public static Type FindMainLauncher(Assembly assembly)
        {
            return assembly.GetTypes().FirstOrDefault(t =>
            {
                var attribute = t.GetCustomAttribute<ActivityAttribute>();
                return attribute != null && attribute.MainLauncher && typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract;
            });
        }

        /// <summary>Context.StartActivity: an intent naming an activity class starts it (queued); any other goes to another app.</summary>
        public static void Start(Context from, Intent intent)
        {
            if (intent.ActivityType == null)
            {
                lock (Device.ExternalIntents)
                {
                    Device.ExternalIntents.Add((intent.Action + " " + intent.Data).Trim());
                }

                return;
            }

            Device.Post(() => Launch(intent));
        }

        /// <summary>Activity.Finish: the activity leaves the stack (queued).</summary>
        public static void Finish(Activity activity)
        {
            Device.Post(() => Remove(activity));
        }

        /// <summary>Destroys every activity, top first, and empties the stack (the host's reset).</summary>
        public static void Clear()
        {
            Activity top;
            while ((top = Top) != null)
            {
                try
                {
                    Remove(top);
                }
                catch (Exception e)
                {
                    Device.ReportCrash(e);
                    lock (Lock)
                    {
                        Stack.Remove(top);
                        States.Remove(top);
                    }
                }
            }
        }

        private static void Launch(Intent intent)
        {
            var previous = Top;
            if (previous != null)
            {
                MoveTo(previous, State.Paused);
            }

            var activity = (Activity)Activator.CreateInstance(intent.ActivityType);
            activity.Intent = intent;
            if (activity.Title == null)
            {
                var attribute = intent.ActivityType.GetCustomAttribute<ActivityAttribute>();
                activity.Title = attribute == null ? null : attribute.Label;
            }

            lock (Lock)
            {
                Stack.Add(activity);
                States[activity] = State.Created;
            }

            activity.PerformCreate(null);
            if (!activity.IsFinishing)
            {
                MoveTo(activity, State.Resumed);
            }

            if (previous != null && !previous.IsFinishing)
            {
                var attribute = previous.GetType().GetCustomAttribute<ActivityAttribute>();
                if (attribute != null && attribute.NoHistory)
                {
                    previous.Finish();
                }
                else
                {
                    MoveTo(previous, State.Stopped);
                }
            }
        }

        private static void Remove(Activity activity)
        {
            bool wasTop;
            lock (Lock)
            {
                if (!States.ContainsKey(activity))
                {
                    return;
                }

                wasTop = Stack.Count > 0 && Stack[Stack.Count - 1] == activity;
            }

            if (wasTop)
            {
                MoveTo(activity, State.Paused);
            }

            lock (Lock)
            {
                Stack.Remove(activity);
            }

            var below = Top;
            if (wasTop && below != null && !below.IsFinishing)
            {
                MoveTo(below, State.Resumed);
            }

            foreach (var dialog in Device.OpenDialogs.ToList())
            {
                if (dialog.OwnerActivity == activity)
                {
                    dialog.Dismiss();
                }
            }

            MoveTo(activity, State.Destroyed);
            lock (Lock)
            {
                States.Remove(activity);
            }
        }

        /// <summary>Runs the lifecycle callbacks that take the activity from its state to the target, in order.</summary>
        private static void MoveTo(Activity activity, State target)
        {
            while (true)
            {
                State state;
                lock (Lock)
                {
                    if (!States.TryGetValue(activity, out state))
                    {
                        return;
                    }
                }

                if (state == target)
                {
                    return;
                }

                State next;
                if (target == State.Resumed)
                {
                    next = state == State.Started || state == State.Paused ? State.Resumed : State.Started;
                }
                else if (state == State.Created)
                {
                    if (target == State.Paused)
                    {
                        return;
                    }

                    next = target == State.Destroyed ? State.Destroyed : State.Started;
                }
                else if (state == State.Resumed)
                {
                    next = State.Paused;
                }
                else if (target == State.Paused || state == State.Destroyed)
                {
                    return;
                }
                else
                {
                    next = state == State.Stopped ? State.Destroyed : State.Stopped;
                }

                lock (Lock)
                {
                    States[activity] = next;
                }

                switch (next)
                {
                    case State.Started:
                        activity.PerformStart();
                        break;
                    case State.Resumed:
                        activity.PerformResume();
                        activity.PerformWindowFocusChanged(true);
                        break;
                    case State.Paused:
                        activity.PerformWindowFocusChanged(false);
                        activity.PerformPause();
                        break;
                    case State.Stopped:
                        activity.PerformStop();
                        break;
                    case State.Destroyed:
                        activity.PerformDestroy();
                        break;
                }
            }
        }
    }
}
