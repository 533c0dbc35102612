using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Misemoa
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            // MainPage builds its whole UI in its constructor, so the first ad request happens
            // here.
            MainPage = new MainPage();
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
