// Stand-in for the Rg.Plugins.Popup package, which no registry here serves.
using System.Threading.Tasks;

using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtensions
    {
        /// <summary>
        /// Adds the popup at once and returns a completed task. The package's version also animates
        /// the popup, and its task ends only once the popup is shown.
        /// </summary>
        public static Task PushPopupAsync(this INavigation navigation, PopupPage page)
        {
            PopupNavigation.Instance.Push(page);
            return Task.CompletedTask;
        }

        public static Task PopPopupAsync(this INavigation navigation)
        {
            PopupNavigation.Instance.Pop();
            return Task.CompletedTask;
        }
    }
}
