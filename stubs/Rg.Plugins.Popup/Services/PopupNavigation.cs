// Stand-in for the Rg.Plugins.Popup package, which no registry here serves.
using System;
using System.Collections.Generic;

using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Services
{
    /// <summary>
    /// The one stack of open popups, the last pushed on top.
    /// </summary>
    public class PopupNavigation
    {
        private readonly List<PopupPage> popupStack = new List<PopupPage>();

        public static PopupNavigation Instance { get; } = new PopupNavigation();

        public IReadOnlyList<PopupPage> PopupStack => popupStack;

        internal void Push(PopupPage page)
        {
            lock (popupStack)
            {
                popupStack.Add(page);
            }
        }

        internal void Pop()
        {
            lock (popupStack)
            {
                if (popupStack.Count == 0)
                {
                    throw new InvalidOperationException("No popup is open.");
                }
                popupStack.RemoveAt(popupStack.Count - 1);
            }
        }
    }
}
