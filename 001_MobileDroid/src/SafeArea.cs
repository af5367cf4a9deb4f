using Mobile.Services;
using Xamarin.Forms;


namespace Mobile.Droid
{
    /// <summary>
    /// Android gets no inset here, so every edge is zero.
    /// </summary>
    public class SafeArea : ISafeArea
    {

        public Thickness Get()
        {
            return new Thickness(0);
        }
    }
}
