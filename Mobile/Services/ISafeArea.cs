using Xamarin.Forms;

namespace Mobile.Services
{
    /// <summary>
    /// The screen's insets that content must keep clear of.
    /// </summary>
    public interface ISafeArea
    {
        Thickness Get();
    }
}
