/*
 * Shows a popup with a running activity indicator above a message supplied by the caller, to sit
 * over the screen while longer work runs. The constructor initialises the XAML part first and then
 * builds the whole visible layout in code.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;

namespace Misemoa
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LodingPage : PopupPage
    {
        public LodingPage( string message)
        {
            InitializeComponent();

            // The white box is drawn at 70 percent opacity, so the page underneath stays faintly
            // visible through it.
            StackLayout stackLayout = new StackLayout
            {
                WidthRequest = 250,
                HeightRequest = 140,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BackgroundColor = Color.White,
                Opacity = 0.7,
            };

            ActivityIndicator activityIndicator = new ActivityIndicator
            {
                IsRunning = true,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(3, 10, 3, 3)
            };

            stackLayout.Children.Add(activityIndicator);

            // An empty box 10 units high that spaces the spinner apart from the message.
            BoxView boxView = new BoxView { HeightRequest = 10 };
            stackLayout.Children.Add(boxView);

            Label label = new Label
            {
                Text = message,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.Blue,
            };

            stackLayout.Children.Add(label);

            // Assigning Content here replaces anything the XAML part set, so the code-built layout
            // is what appears.
            this.Content = stackLayout;
        }
    }
}
