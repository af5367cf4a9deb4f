/*
 * Resolves the Android project's ISKBitmapFactory and ISafeArea through DependencyService, as the
 * app does. The static constructor swaps in a proxy platform that answers only with the Android
 * assembly, so registrations are found there before any test runs. The bitmap theory writes PNGs
 * whose widths equal their scale and sets the display density, so the decoded width shows which
 * file was chosen.
 */
using System;
using System.IO;
using System.Reflection;
using Mobile.Services;
using SkiaSharp;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Android head's services, fetched as the app fetches them: through DependencyService.
    /// </summary>
    public class DroidTests
    {
        static DroidTests()
        {
            // Every call on the returned IPlatformServices lands in AppAssemblies.Invoke.
            Device.PlatformServices = DispatchProxy.Create<IPlatformServices, AppAssemblies>();
        }

        [Theory]
        [InlineData(1.0, 1)]
        [InlineData(2.0, 2)]
        [InlineData(2.5, 3)]
        public void BitmapFactoryDecodesTheAssetOfTheDensity(double density, int width)
        {
            var assets = Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "Assets")).FullName;
            // Widths 1, 2 and 3 mark the plain, @2x and @3x files, and File.Create overwrites any
            // file left by an earlier case; the 2.5 case expects the @3x file.
            foreach (var (suffix, size) in new[] { (".png", 1), ("@2x.png", 2), ("@3x.png", 3) })
                using (var asset = new SKBitmap(size, 1))
                using (var file = File.Create(Path.Combine(assets, "icon" + suffix)))
                    asset.Encode(file, SKEncodedImageFormat.Png, 100);
            DeviceDisplay.MainDisplayInfo = new DisplayInfo(density);

            var bitmap = DependencyService.Get<ISKBitmapFactory>().GetBitmap("icon");

            Assert.Equal(width, bitmap.Width);
        }

        [Fact]
        public void SafeAreaGivesZeroInsets()
        {
            Assert.Equal(new Thickness(0), DependencyService.Get<ISafeArea>().Get());
        }

        /// <summary>
        /// Forms.Init's part on Android: the platform's services, of which DependencyService needs
        /// only the app's assemblies to find the registrations in.
        /// </summary>
        public class AppAssemblies : DispatchProxy
        {
            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                // Any other member throws with its own name, so a service needing more of the
                // platform fails loudly.
                if (targetMethod.Name != nameof(IPlatformServices.GetAssemblies))
                    throw new NotSupportedException(targetMethod.Name);
                return new[] { typeof(Mobile.Droid.MainActivity).Assembly };
            }
        }
    }
}
