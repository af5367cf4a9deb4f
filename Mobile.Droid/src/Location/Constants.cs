/*
 * Holds the notification id, intent extra key, intent action strings and notification channel id
 * that LocationService uses to start and stop itself and to show its foreground notification.
 */
namespace Mobile.Droid.Location
{
    public static class Constants
    {
        /// <summary>
        /// Used to start the service in the foreground and again in OnDestroy to cancel the same
        /// notification.
        /// </summary>
        public const int SERVICE_RUNNING_NOTIFICATION_ID = 10000;
        public const string SERVICE_STARTED_KEY = "has_service_been_started";
        public const string BROADCAST_MESSAGE_KEY = "broadcast_message";
        public const string NOTIFICATION_BROADCAST_ACTION = "ares.Notification.Action";
        public const string ACTION_START_SERVICE = "ares.action.START_SERVICE";
        public const string ACTION_STOP_SERVICE = "ares.action.STOP_SERVICE";
        public const string ACTION_MAIN_ACTIVITY = "ares.action.MAIN_ACTIVITY";
        public const string CHANNEL_ID = "ares.channelid";
    }
}
