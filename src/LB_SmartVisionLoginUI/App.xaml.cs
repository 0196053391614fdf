using System.Windows;

namespace LB_SmartVisionLoginUI
{
    public partial class App : Application
    {
        /// <summary>
        /// The startup window comes from StartupUri in App.xaml; nothing is added here.
        /// </summary>
        public App()
        {
        }
    }
}
