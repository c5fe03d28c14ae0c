/*
 * Turns Android and Firebase callback interfaces into C# events. CompleteListener reports a
 * finished Task as Success with its result or as Failure with an exception message. Value_Listener
 * forwards each database snapshot as Change and each cancellation as Failure. Each event is raised
 * only if a handler is attached, so handlers should be attached before the listener is registered.
 */
using System;
using Java.Lang;
using Android.Gms.Tasks;
using Android.Util;
using Firebase.Database;

namespace Pandemic_Leader.Helpers
{
    internal class CompleteListener : Java.Lang.Object, IOnCompleteListener
    {

        public class TaskSuccessEventArgs : EventArgs
        {
            public Java.Lang.Object Result { get; set; }
        }
        public class TaskFailureEventArgs : EventArgs
        {
            public string Cause { get; set; }
        }

        public event EventHandler<TaskSuccessEventArgs> Success;
        public event EventHandler<TaskFailureEventArgs> Failure;


        public void OnComplete(Task task)
        {
            // IsComplete is also true for failed tasks. In that case, reading task.Result throws
            // RuntimeExecutionException, and the catch turns it into Failure.
            if (task.IsComplete)
            {
                try
                {
                    Success?.Invoke(this, new TaskSuccessEventArgs { Result = task.Result });
                }
                catch (RuntimeExecutionException ex)
                {
                    Log.Debug("T_Listener", ex.Message);
                    Failure?.Invoke(this, new TaskFailureEventArgs { Cause = task.Exception.Message });
                }
            }
            else
            {
                Log.Debug("D_Listener", task.Exception.Message);
                Failure?.Invoke(this, new TaskFailureEventArgs { Cause = task.Exception.Message });
            };
        }
    }

    internal class Value_Listener : Java.Lang.Object, IValueEventListener
    {

        public class TaskChangeEventArgs : EventArgs
        {
            /// <summary>
            /// The snapshot is typed as Java.Lang.Object, so handlers must cast it back to
            /// DataSnapshot.
            /// </summary>
            public Java.Lang.Object Snapshot { get; set; }
        }
        public class TaskFailureEventArgs : EventArgs
        {
            public string Cause { get; set; }
        }

        public event EventHandler<TaskChangeEventArgs> Change;
        public event EventHandler<TaskFailureEventArgs> Failure;

        public void OnCancelled(DatabaseError error)
        {
            Log.Debug("Value_Listener", error.Message);
            Failure?.Invoke(this, new TaskFailureEventArgs { Cause = error.Message });
        }

        /// <summary>
        /// Firebase calls this with the current data at the location and again after each change,
        /// so Change may fire many times.
        /// </summary>
        public void OnDataChange(DataSnapshot snapshot)
        {
            Change?.Invoke(this, new TaskChangeEventArgs { Snapshot = snapshot });
        }
    }

}
