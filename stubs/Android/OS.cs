// Stand-in for the Android platform (Android.OS, Android.Graphics, Android.Runtime and the rest):
// only what the app's Android files call.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        O = 26
    }

    public class Build
    {
        public class VERSION
        {
            /// <summary>
            /// The device's Android version: O unless set.
            /// </summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.O;
        }
    }

    public class Bundle
    {
    }

    public interface IBinder
    {
    }

    /// <summary>
    /// Runs each posted action once its delay is over, unless RemoveCallbacks takes it back first.
    /// </summary>
    public class Handler
    {
        private readonly List<KeyValuePair<Action, CancellationTokenSource>> pending = new List<KeyValuePair<Action, CancellationTokenSource>>();

        public bool PostDelayed(Action r, long delayMillis)
        {
            var post = new KeyValuePair<Action, CancellationTokenSource>(r, new CancellationTokenSource());
            lock (pending)
                pending.Add(post);
            Task.Delay(TimeSpan.FromMilliseconds(delayMillis), post.Value.Token).ContinueWith(delay =>
            {
                lock (pending)
                    pending.Remove(post);
                if (!delay.IsCanceled)
                    r();
            });
            return true;
        }

        public void RemoveCallbacks(Action r)
        {
            lock (pending)
                foreach (var post in pending.FindAll(p => p.Key == r))
                    post.Value.Cancel();
        }
    }
}

namespace Android.OS.Storage
{
    /// <summary>
    /// Here only so that the namespace, which LocationService imports, exists.
    /// </summary>
    public class StorageManager
    {
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        private readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Red
        {
            get { return new Color(unchecked((int)0xFFFF0000)); }
        }

        public int ToArgb()
        {
            return argb;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// Does nothing: the app's resource ids are final as compiled.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.Service.Notification
{
    /// <summary>
    /// A notification on show.
    /// </summary>
    public class StatusBarNotification
    {
        public StatusBarNotification(Android.App.Notification notification)
        {
            Notification = notification;
        }

        public Android.App.Notification Notification { get; }
    }
}

namespace Android
{
    /// <summary>
    /// Android's own resources.
    /// </summary>
    public class Resource
    {
        public class Drawable
        {
            public const int IcMediaPause = 17301539;
        }
    }
}
