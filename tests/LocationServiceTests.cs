/*
 * Drives LocationService through the app's own entry points against a fresh RecordingServer per
 * test. SignIn sets the shared statics (server address, location, battery, player and join), then
 * a test launches MainActivity or calls the service's lifecycle methods directly. It polls the
 * server's copies with Until. Tests that show a notification end with StopAndWait, so the next
 * test starts with no notification to confuse Shown().Single(). The exception is the
 * sticky-restart test, which stops the service itself.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Common;
using Mobile;
using Mobile.Droid;
using Mobile.Droid.Location;
using Mobile.Services;
using Xamarin.Essentials;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The location service as the app runs it: launched through MainActivity, stopped through its
    /// notification. These tests share the app's static state, so they run one after another.
    /// </summary>
    public class LocationServiceTests
    {
        [Fact]
        public void MainActivityStartsTheServiceThatPushesAtThePeriodUntilItsStopAction()
        {
            using (var server = SignIn(Join()))
            {
                Launch();

                // The first push comes within a second of launch, before any period has passed.
                Assert.True(Until(() => server.Locations.Length == 1, 1000));
                // Timing starts at the first push, so the range below measures one period of
                // RefreshLocationPeriod = 1, allowing 800 to 2000 ms.
                var firstAt = Stopwatch.StartNew();
                // Changed before the second pass, so that pass must read the location afresh
                // rather than reuse the first.
                Geolocation.LastKnownLocation = new Location(45.6, 9.3);
                Assert.True(Until(() => server.Locations.Length == 2, 3000));
                Assert.InRange(firstAt.ElapsedMilliseconds, 800, 2000);
                var first = server.Locations[0];
                // The first packet carries exactly what SignIn set: 45.5, 9.25 and battery 0.75.
                Assert.Equal((App.GameStatus.PlayerId, App.GameStatus.PlayerJoinResponse.GameId, 45.5, 9.25, 0.75, false),
                    (first.PlayerId, first.GameId, first.Latitude, first.Longitude, first.BatteryLevel, first.ForceFullSend));
                Assert.Equal((45.6, 9.3), (server.Locations[1].Latitude, server.Locations[1].Longitude));

                var notification = Shown().Single();
                Assert.Equal((Resource.Drawable.alertgreen, Color.Red.ToArgb(), NotificationFlags.OngoingEvent, Constants.CHANNEL_ID),
                    (notification.Icon, notification.Color, notification.Flags, notification.ChannelId));
                Assert.Equal("Stop Service", notification.Actions.Single().Title);

                // After the stop, 1500 ms is longer than one period, so an unchanged count proves
                // the loop ended rather than merely paused.
                StopAndWait(server);
                var sent = server.Locations.Length;
                Thread.Sleep(1500);

                Assert.Empty(Shown());
                Assert.Equal(sent, server.Locations.Length);
                Assert.Contains(server.Messages, m => m.Message == "OnStartCommand: The service is starting.");
                // Each debug message carries the nickname SignIn stored.
                Assert.All(server.Messages, m => Assert.Equal("Scout", m.Nickname));
            }
        }

        [Fact]
        public void BeforeAndroidOTheNotificationHasNoChannelAndTheSameStopAction()
        {
            using (var server = SignIn(Join()))
            {
                // Pretends the device is below API 26. The finally block sets O back for the tests
                // that follow, since the value is static.
                Build.VERSION.SdkInt = BuildVersionCodes.O - 1;
                try
                {
                    Launch();

                    var notification = Shown().Single();
                    Assert.Null(notification.ChannelId);
                    Assert.Equal(Resource.Drawable.alertgreen, notification.Icon);
                    Assert.Equal("Stop Service", notification.Actions.Single().Title);
                    StopAndWait(server);
                }
                finally
                {
                    Build.VERSION.SdkInt = BuildVersionCodes.O;
                }
            }
        }

        [Fact]
        public void BeforeAJoinAPassSendsNothingAndTheNextComesTenSecondsLater()
        {
            // With no join response, a pass has no game to report for.
            using (var server = SignIn(null))
            {
                var started = Stopwatch.StartNew();
                Launch();

                Thread.Sleep(1500);
                Assert.Empty(server.Locations);
                // The join appears only after the first pass has already sent nothing.
                App.GameStatus.PlayerJoinResponse = Join();

                Assert.True(Until(() => server.Locations.Length == 1, 12000));
                // Measured from before the launch, the push lands 9.5 to 12 s later. The retry
                // after a pass without a join waits about ten seconds, not the one-second period.
                Assert.InRange(started.ElapsedMilliseconds, 9500, 12000);
                StopAndWait(server);
            }
        }

        [Fact]
        public async Task AFailedSendIsReportedFromTheServiceAndThrownElsewhere()
        {
            using (var server = SignIn(Join()))
            {
                // Positions are still recorded, but each answer carries HasError with "refused".
                server.RefusePositions = true;
                Launch();

                // A second position arriving shows the loop keeps running after a refused send.
                Assert.True(Until(() => server.Locations.Length == 2, 4000));
                Assert.Contains(server.Messages, m => m.Message == "PushLocation failed: refused");
                // Outside the service the same refusal surfaces as an exception instead of a debug
                // message.
                await Assert.ThrowsAsync<Exception>(() => PushLocation.Send(true, false));
                StopAndWait(server);
            }
        }

        [Fact]
        public void ASecondStartPostsNoSecondLoop()
        {
            using (var server = SignIn(Join()))
            {
                Launch();
                Assert.True(Until(() => server.Locations.Length == 1, 1000));

                // The content intent leads to a second start command while the loop runs.
                Shown().Single().ContentIntent.Send();
                Thread.Sleep(2500);

                Assert.Contains(server.Messages, m => m.Message.StartsWith("OnStartCommand: The service is already running."));
                // With one loop, 2.5 s at a one-second period adds 2 or 3 pushes to the first,
                // giving 3 or 4. A second loop would push the count past that.
                Assert.InRange(server.Locations.Length, 3, 4);
                StopAndWait(server);
            }
        }

        [Fact]
        public void RemovingTheTaskStopsTheServiceAndItsLoop()
        {
            using (var server = SignIn(Join()))
            {
                // Built and driven directly, without MainActivity, to reach OnTaskRemoved.
                var service = new LocationService();
                var start = new Intent(Application.Context, typeof(LocationService)).SetAction(Constants.ACTION_START_SERVICE);
                service.OnCreate();
                service.OnStartCommand(start, 0, 1);
                Assert.True(Until(() => server.Locations.Length == 1, 1000));

                service.OnTaskRemoved(start);
                // Two seconds cover two periods, so a single location means the loop stopped
                // before its second pass.
                Thread.Sleep(2000);

                Assert.Empty(Shown());
                Assert.Single(server.Locations);
                Assert.Contains(server.Messages, m => m.Message == "SERVICE STOP");
            }
        }

        [Fact]
        public void AStickyRestartWithNoIntentStartsTheServiceInTheForeground()
        {
            using (var server = SignIn(Join()))
            {
                var service = new LocationService();
                service.OnCreate();
                // A null intent is what a sticky restart delivers. The service must still start
                // its loop and its foreground notification.
                service.OnStartCommand(null, 0, 1);

                Assert.True(Until(() => server.Locations.Length == 1, 1000));
                Assert.Single(Shown());
                service.StopSelf();
            }
        }

        /// <summary>
        /// Points the app at a new server and sets the device, as sign-in and a join would.
        /// </summary>
        private static RecordingServer SignIn(PlayerJoinResponse join)
        {
            var server = new RecordingServer();
            ApiFactory.ServerAddress = server.Address;
            Geolocation.LastKnownLocation = new Location(45.5, 9.25);
            Battery.ChargeLevel = 0.75;
            App.GameStatus.PlayerId = Guid.NewGuid();
            App.GameStatus.Nickname = "Scout";
            App.GameStatus.PlayerJoinResponse = join;
            return server;
        }

        private static PlayerJoinResponse Join()
        {
            // A one-second period, which the timings in these tests rely on.
            return new PlayerJoinResponse { GameId = Guid.NewGuid(), RefreshLocationPeriod = 1 };
        }

        private static void Launch()
        {
            Application.Context.StartActivity(new Intent(Application.Context, typeof(MainActivity)));
        }

        private static Notification[] Shown()
        {
            var manager = (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);
            return manager.GetActiveNotifications().Select(n => n.Notification).ToArray();
        }

        /// <summary>
        /// Taps Stop Service, then waits for the service to report its stop.
        /// </summary>
        private static void StopAndWait(RecordingServer server)
        {
            // Single() asserts there is exactly one notification with exactly one action.
            Shown().Single().Actions.Single().ActionIntent.Send();
            Assert.True(Until(() => server.Messages.Any(m => m.Message == "SERVICE STOP"), 1000));
        }

        /// <summary>
        /// Polls every 20 ms and returns false once the limit passes, so a missing push fails the
        /// Assert.True instead of hanging the test.
        /// </summary>
        private static bool Until(Func<bool> condition, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
