// Stand-in for the Rg.Plugins.Popup package, which no registry here serves.
namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : Xamarin.Forms.ContentPage
    {
    }
}
