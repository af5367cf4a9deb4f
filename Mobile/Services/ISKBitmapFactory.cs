using SkiaSharp;

namespace Mobile.Services
{
    /// <summary>
    /// Loads an image of the app by name, in the size that fits the screen.
    /// </summary>
    public interface ISKBitmapFactory
    {
        SKBitmap GetBitmap(string imagePath);
    }
}
