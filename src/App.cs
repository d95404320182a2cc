using System.Windows;

namespace MyColorSprite
{
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;

            // Started with the application, so RiaContext.Current is this context from then on.
            this.ApplicationLifetimeObjects.Add(new RiaContext());
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new MainPage();
        }
    }
}
