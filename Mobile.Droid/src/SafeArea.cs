/*
 * Registers with Xamarin.Forms DependencyService an ISafeArea whose Get always returns zero
 * thickness.
 */
using Mobile.Services;
using Xamarin.Forms;
[assembly: Xamarin.Forms.Dependency(typeof(Mobile.Droid.SafeArea))]


namespace Mobile.Droid
{
    public class SafeArea : ISafeArea
    {

        public Thickness Get()
        {
            return new Thickness(0);
        }
    }
}
