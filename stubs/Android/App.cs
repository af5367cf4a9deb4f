// Stand-in for the Android platform (Android.App): only what the app's Android files call. It does
// the host's part: services and activities are started as Android starts them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Service.Notification;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
    }

    public enum StartCommandResult
    {
        Sticky = 1
    }

    public enum StartCommandFlags
    {
    }

    public enum NotificationImportance
    {
        Default = 3
    }

    [Flags]
    public enum NotificationFlags
    {
        OngoingEvent = 2
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728
    }

    /// <summary>
    /// The application, whose Context reaches the app's assets and system services.
    /// </summary>
    public class Application
    {
        public static Context Context { get; } = new Context();
    }

    public class Activity : Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void Launch()
        {
            OnCreate(null);
        }
    }

    public abstract class Service : Context
    {
        private int foregroundId;

        public virtual void OnCreate()
        {
        }

        public abstract StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId);

        public virtual void OnTaskRemoved(Intent rootIntent)
        {
        }

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnDestroy()
        {
        }

        /// <summary>
        /// Posts the notification, which stays while the service is in the foreground.
        /// </summary>
        public void StartForeground(int id, Notification notification)
        {
            foregroundId = id;
            // A notification whose channel was never created is silently left off the list here;
            // on Android O and later, startForeground with such a notification crashes the app.
            NotificationManager.Instance.Notify(id, notification);
        }

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification)
                NotificationManager.Instance.Cancel(foregroundId);
        }

        /// <summary>
        /// Ends the service: it leaves the running ones and gets OnDestroy.
        /// </summary>
        public void StopSelf()
        {
            // OnDestroy runs at once on the caller's thread here; on Android, stopSelf only asks
            // the system to stop the service, and onDestroy comes later on the main thread.
            Forget(this);
            OnDestroy();
        }
    }

    /// <summary>
    /// The one notification manager: the notifications on show and the channels created.
    /// </summary>
    public class NotificationManager
    {
        internal static readonly NotificationManager Instance = new NotificationManager();

        private readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();
        private readonly Dictionary<int, Notification> posted = new Dictionary<int, Notification>();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (posted)
                channels[channel.Id] = channel;
        }

        /// <summary>
        /// Shows the notification; one for a channel that was never created is dropped, as from
        /// Android O on.
        /// </summary>
        internal void Notify(int id, Notification notification)
        {
            lock (posted)
                if (notification.ChannelId == null || channels.ContainsKey(notification.ChannelId))
                    posted[id] = notification;
        }

        public void Cancel(int id)
        {
            lock (posted)
                posted.Remove(id);
        }

        public StatusBarNotification[] GetActiveNotifications()
        {
            lock (posted)
                return posted.Values.Select(n => new StatusBarNotification(n)).ToArray();
        }
    }

    public class NotificationChannel
    {
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
            Name = name;
            Importance = importance;
        }

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
        public string Description { get; set; }
    }

    /// <summary>
    /// A notification as its builder set it.
    /// </summary>
    public class Notification
    {
        public string ChannelId { get; private set; }
        public int Icon { get; private set; }
        public int Color { get; private set; }
        public PendingIntent ContentIntent { get; private set; }
        public NotificationFlags Flags { get; private set; }
        public Action[] Actions { get; private set; }

        public class Builder
        {
            private readonly Notification notification = new Notification();
            private readonly List<Action> actions = new List<Action>();

            public Builder(Context context)
            {
            }

            public Builder(Context context, string channelId)
            {
                notification.ChannelId = channelId;
            }

            public Builder SetSmallIcon(int icon)
            {
                notification.Icon = icon;
                return this;
            }

            public Builder SetColor(int argb)
            {
                notification.Color = argb;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Builder SetOngoing(bool ongoing)
            {
                notification.Flags = ongoing ? NotificationFlags.OngoingEvent : 0;
                return this;
            }

            public Builder AddAction(Action action)
            {
                actions.Add(action);
                return this;
            }

            public Notification Build()
            {
                notification.Actions = actions.ToArray();
                return notification;
            }
        }

        /// <summary>
        /// A button on the notification that sends its intent.
        /// </summary>
        public class Action
        {
            public int Icon { get; private set; }
            public string Title { get; private set; }
            public PendingIntent ActionIntent { get; private set; }

            public class Builder
            {
                private readonly Action action;

                public Builder(int icon, string title, PendingIntent intent)
                {
                    action = new Action { Icon = icon, Title = title, ActionIntent = intent };
                }

                public Action Build()
                {
                    return action;
                }
            }
        }
    }

    /// <summary>
    /// An intent kept to be sent later, such as by a tap on a notification.
    /// </summary>
    public class PendingIntent
    {
        private readonly System.Action send;

        private PendingIntent(System.Action send)
        {
            this.send = send;
        }

        /// <summary>
        /// requestCode and flags are ignored and each call gives a new pending intent; Android
        /// matches an existing one with the same intent and requestCode and, with UpdateCurrent,
        /// updates its extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(() => context.StartActivity(intent));
        }

        public static PendingIntent GetService(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(() => context.StartService(intent));
        }

        public void Send()
        {
            send();
        }
    }
}
