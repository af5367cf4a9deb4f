/*
 * Loads a bitmap from the app's Android assets, picking the file variant that matches the main
 * display's pixel density; shared code resolves it through the dependency service.
 */
using SkiaSharp;
using Mobile.Services;
using Android.App;
using Xamarin.Essentials;
using System.IO;
[assembly: Xamarin.Forms.Dependency(typeof(Mobile.Droid.SKBitmapFactory))]

namespace Mobile.Droid
{
    public class SKBitmapFactory : ISKBitmapFactory
    {
        public SKBitmap GetBitmap(string imagePath)
        {

            if (DeviceDisplay.MainDisplayInfo.Density <= 1.0)
            {
                imagePath += ".png";
            }
            else if (DeviceDisplay.MainDisplayInfo.Density <= 2.0)
            {
                imagePath += "@2x.png";
            }
            // The density ranges don't overlap, so exactly one suffix is appended; a density of
            // 2.625 gets "@3x.png".
            if (DeviceDisplay.MainDisplayInfo.Density > 2)
            {
                imagePath += "@3x.png";
            }

            // The stream is disposed only after decoding has finished.
            using (Stream stream = Application.Context.Assets.Open(imagePath))
            {                
                return SKBitmap.Decode(stream);
            }    
        }
    }
}
