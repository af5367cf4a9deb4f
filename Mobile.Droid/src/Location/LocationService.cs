/*
 * Runs a foreground Android service that keeps pushing the device location through
 * PushLocation.Send on a Handler loop. OnCreate builds a callback that reschedules itself after
 * each send. OnStartCommand handles start and stop intents; on the first start it shows the
 * ongoing notification through registerForService and posts the first run. OnTaskRemoved and
 * OnDestroy remove pending callbacks and stop the service. The static isRunning flag keeps a
 * second loop from starting, and forceStop ends the loop once a send already under way finishes.
 */
using Android.App;
using Android.Content;
using System;
using Android.OS;
using Android.Content.PM;
using Android.Runtime;
using Android.OS.Storage;
using Android.Graphics;
using Mobile.Services;

namespace Mobile.Droid.Location
{

    /// <summary>
    /// Service for  refreshing position
    /// </summary>
    [Service]
    public class LocationService : Service
    {
        static readonly string TAG = typeof(LocationService).FullName;

        /// <summary>
        /// Static, so it is shared by every instance of the service. It becomes true only after the
        /// notification has been registered, and it is cleared on stop and in OnDestroy.
        /// </summary>
        private static volatile bool isRunning = false;
        /// <summary>
        /// Set only in OnDestroy. Once it is true, the callback stops rescheduling itself, even for
        /// a send that was already awaiting when the callbacks were removed.
        /// </summary>
        private volatile bool forceStop = false;

        private Action runnable;
        private Handler handler;

        public override void OnCreate()
        {
            base.OnCreate();
            // A Handler built without a Looper binds to the thread running OnCreate, the main
            // thread, so every posted run of the callback executes there.
            handler = new Handler();

            // The next post is queued only after the await completes, so sends never overlap and
            // at most one post from this loop is pending at a time.
            runnable = async () =>
            {                
                await Mobile.Services.PushLocation.Send(false, true);
                if (!forceStop)
                {
                    if (App.GameStatus.PlayerJoinResponse != null)
                    {
                        // RefreshLocationPeriod is in seconds: 2 gives a 2000 ms delay.
                        handler.PostDelayed(runnable, App.GameStatus.PlayerJoinResponse.RefreshLocationPeriod * 1000);
                    }
                    else
                    {
                        // Until a join response exists, the loop retries at a fixed 10000 ms.
                        handler.PostDelayed(runnable, 10000);
                    }
                }
                else
                {
                    ApiFactory.SendDebugMessage("SERVICE WAS FORCED STOPPED !!!!!");
                }

            };
        }

        /// <summary>
        /// Returns Sticky on every path, even after a caught exception, so Android may recreate the
        /// service and call this again with a null intent.
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            try
            {
                ApiFactory.SendDebugMessage("SERVICE COMMAND:" + intent?.Action);
                // A sticky restart brings a null intent, and it starts the service as a start does.
                if (intent?.Action == null || intent.Action.Equals(Constants.ACTION_START_SERVICE))
                {
                    // A repeated start intent lands here, so no second notification is registered
                    // and no second loop is posted.
                    if (isRunning)
                    {
                        ApiFactory.SendDebugMessage("OnStartCommand: The service is already running." + intent?.Action);
                    }
                    else
                    {
                        ApiFactory.SendDebugMessage("OnStartCommand: The service is starting.");
                        // registerForService runs before isRunning is set, so if it throws, the
                        // catch below leaves the flag false and a later start tries again.
                        registerForService();
                        isRunning = true;
                        // A 1 ms delay runs the first send almost at once on the handler's thread.
                        handler.PostDelayed(runnable, 1);
                    }
                }
                else if (intent.Action.Equals(Constants.ACTION_STOP_SERVICE))
                {
                    ApiFactory.SendDebugMessage("OnStartCommand: The service is stopping.");
                    isRunning = false;

                    // StopSelf leads to OnDestroy, which removes the pending callback and sets
                    // forceStop.
                    StopForeground(true);
                    this.StopSelf();
                }
            }
            catch (Exception ex)
            {
                ApiFactory.SendDebugMessage("OnStartCommand: " + ex.Message);
            }

            return StartCommandResult.Sticky;
        }

        /// <summary>
        /// Swiping the app out of recent tasks ends the loop and the service.
        /// </summary>
        public override void OnTaskRemoved(Intent rootIntent)
        {
            handler.RemoveCallbacks(runnable);
            base.OnTaskRemoved(rootIntent);
            ApiFactory.SendDebugMessage("TASK REMOVED");
            StopForeground(true);
            StopSelf();
        }

        /// <summary>
        /// Returning null means clients cannot bind; the service is driven only through started
        /// intents.
        /// </summary>
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override void OnDestroy()
        {
            // Stop the handler.
            handler.RemoveCallbacks(runnable);
            // RemoveCallbacks cannot cancel a send that is already awaiting. When that send
            // finishes, the callback sees this flag and does not post again.
            forceStop = true;
            isRunning = false;
            ApiFactory.SendDebugMessage("SERVICE STOP");
            // Remove the notification from the status bar.
            var notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);
            notificationManager.Cancel(Constants.SERVICE_RUNNING_NOTIFICATION_ID);                        
            base.OnDestroy();
        }


        private void registerForService()
        {
            try
            {
                Notification notification;

                // Android O and later require a channel before a notification can be shown.
                // Creating a channel that already exists with the same id does no harm.
                if (Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.O)
                {
                    var notificationManager = (NotificationManager)GetSystemService(NotificationService);
                    var notificationChannel = new NotificationChannel(Constants.CHANNEL_ID, "Channel", NotificationImportance.Default)
                    {
                        Description = "Foreground Service Channel"
                    };
                    notificationManager.CreateNotificationChannel(notificationChannel);
                    notification = new Notification.Builder(this, Constants.CHANNEL_ID)
                            .SetSmallIcon(Resource.Drawable.alertgreen)
                        .SetColor(Color.Red.ToArgb())
                        .SetContentIntent(BuildIntentToShowMainActivity())
                        .SetOngoing(true)
                        .AddAction(BuildStopServiceAction())
                        .Build();
                    // Both branches use the same id, which OnDestroy later cancels.
                    StartForeground(Constants.SERVICE_RUNNING_NOTIFICATION_ID, notification);
                }
                else
                {
                    // Before O, the builder takes no channel id.
                    notification = new Notification.Builder(this)
                           .SetSmallIcon(Resource.Drawable.alertgreen)
                    .SetColor(Color.Red.ToArgb())
                    .SetContentIntent(BuildIntentToShowMainActivity())
                    .SetOngoing(true)
                    .AddAction(BuildStopServiceAction())
                    .Build();
                    StartForeground(Constants.SERVICE_RUNNING_NOTIFICATION_ID, notification);

                }
            }
            catch (Exception ex)
            {
                // OnStartCommand reports it, and the service is not marked running.
                throw;
            }
        }

        private PendingIntent BuildIntentToShowMainActivity()
        {
            var notificationIntent = new Intent(this, typeof(MainActivity));
            notificationIntent.SetAction(Constants.ACTION_MAIN_ACTIVITY);
            // SingleTop reuses MainActivity if it is already on top instead of stacking a new
            // copy.
            notificationIntent.SetFlags(ActivityFlags.SingleTop);
            notificationIntent.PutExtra(Constants.SERVICE_STARTED_KEY, true);

            // UpdateCurrent replaces the extras of any existing pending intent with request code
            // 0.
            return PendingIntent.GetActivity(this, 0, notificationIntent, PendingIntentFlags.UpdateCurrent);
        }

        private Notification.Action BuildStopServiceAction()
        {
            // This intent targets this same service, so tapping the action delivers
            // ACTION_STOP_SERVICE to OnStartCommand.
            var stopServiceIntent = new Intent(this, GetType());
            stopServiceIntent.SetAction(Constants.ACTION_STOP_SERVICE);
            var stopServicePendingIntent = PendingIntent.GetService(this, 0, stopServiceIntent, 0);

            return new Notification.Action.Builder(Android.Resource.Drawable.IcMediaPause,
                                                   "Stop Service",
                                                   stopServicePendingIntent).Build();
        }
    }
}
