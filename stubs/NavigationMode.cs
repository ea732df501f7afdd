/*
 * Stand-in for WinRT's Windows.UI.Xaml.Navigation.NavigationMode: how a page was reached.
 */
namespace Windows.UI.Xaml.Navigation
{
    public enum NavigationMode
    {
        New,
        Back,
        Forward,
        Refresh
    }
}
