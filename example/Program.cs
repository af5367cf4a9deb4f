using System;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Common;
using Mobile;
using Mobile.Droid;
using Mobile.Services;
using Xamarin.Essentials;

namespace Example
{
    /// <summary>
    /// Does Android's part for the app: sets the device, signs in and joins as the app's screens
    /// would, launches MainActivity, moves the device, then taps the notification's Stop Service
    /// action. Takes the game server's address, such as http://127.0.0.1:5080.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            ApiFactory.ServerAddress = args[0];
            Geolocation.LastKnownLocation = new Location(45.4642, 9.19);
            Battery.ChargeLevel = 0.8;
            App.GameStatus.PlayerId = Guid.NewGuid();
            App.GameStatus.Nickname = "Scout";
            App.GameStatus.PlayerJoinResponse = new PlayerJoinResponse { GameId = Guid.NewGuid(), RefreshLocationPeriod = 2 };

            Console.WriteLine("Launching MainActivity");
            Application.Context.StartActivity(new Intent(Application.Context, typeof(MainActivity)));
            foreach (var (latitude, longitude) in new[] { (45.4652, 9.191), (45.4662, 9.192), (45.4672, 9.193) })
            {
                Thread.Sleep(2000);
                Geolocation.LastKnownLocation = new Location(latitude, longitude);
                Console.WriteLine($"Device moved to {latitude}, {longitude}");
            }

            var notifications = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
            var notification = notifications.GetActiveNotifications().Single().Notification;
            Console.WriteLine($"Notification: icon {notification.Icon}, actions: {string.Join(", ", notification.Actions.Select(a => a.Title))}");
            Console.WriteLine("Tapping Stop Service");
            notification.Actions.Single(a => a.Title == "Stop Service").ActionIntent.Send();
            Console.WriteLine($"Notifications on show: {notifications.GetActiveNotifications().Length}");
            // Lets the service's last debug messages reach the server.
            Thread.Sleep(3000);
        }
    }
}
