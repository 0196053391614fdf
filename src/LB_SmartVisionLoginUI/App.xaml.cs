using System.Windows;

namespace LB_SmartVisionLoginUI
{
    public partial class App : Application
    {
        /// <summary>
        /// The startup window is shown by App_Startup; nothing is added here.
        /// </summary>
        public App()
        {
        }

        /// <summary>
        /// MainWindow's constructor is private, so the shared window comes from InstanceLoginandConfirmation.
        /// </summary>
        private void App_Startup(object sender, StartupEventArgs e)
        {
            LB_SmartVisionLoginUI.MainWindow.InstanceLoginandConfirmation().Show();
        }
    }
}
