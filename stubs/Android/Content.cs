// Stand-in for the Android platform (Android.Content and below): only what the app's Android files
// call.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content.Res;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        SingleTop = 536870912
    }

    /// <summary>
    /// The host's side of a context: it starts services and activities and hands out the system
    /// services.
    /// </summary>
    public class Context
    {
        public const string NotificationService = "notification";

        /// <summary>
        /// The running services, one a class. Their lifecycle calls run one at a time under its
        /// lock, as on Android's main thread.
        /// </summary>
        private static readonly Dictionary<Type, Android.App.Service> services = new Dictionary<Type, Android.App.Service>();
        private static int lastStartId;

        public AssetManager Assets { get; } = new AssetManager();

        public object GetSystemService(string name)
        {
            return name == NotificationService ? NotificationManager.Instance : null;
        }

        /// <summary>
        /// Creates the intent's service the first time, calling its OnCreate, then hands it the
        /// command.
        /// </summary>
        public void StartService(Intent service)
        {
            lock (services)
            {
                if (!services.TryGetValue(service.Component, out Android.App.Service running))
                {
                    running = (Android.App.Service)Activator.CreateInstance(service.Component);
                    services.Add(service.Component, running);
                    running.OnCreate();
                }
                running.OnStartCommand(service, 0, ++lastStartId);
            }
        }

        public void StartActivity(Intent intent)
        {
            ((Activity)Activator.CreateInstance(intent.Component)).Launch();
        }

        internal static void Forget(Android.App.Service service)
        {
            lock (services)
                services.Remove(service.GetType());
        }
    }

    public class Intent
    {
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>
        /// The class of the service or activity that the intent starts.
        /// </summary>
        internal Type Component { get; }
        public string Action { get; set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        /// <summary>
        /// Nothing here reads an intent's flags or extras, so they are not kept.
        /// </summary>
        public Intent SetFlags(ActivityFlags flags)
        {
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            return this;
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>
    /// The app's assets: the files of the Assets folder beside the program.
    /// </summary>
    public class AssetManager
    {
        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
        }
    }
}

namespace Android.Content.PM
{
    /// <summary>
    /// Here only so that the namespace, which LocationService imports, exists.
    /// </summary>
    public class PackageManager
    {
    }
}
