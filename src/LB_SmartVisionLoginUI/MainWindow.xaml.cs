/*
 * A login dialog kept as one shared window that checks the typed name and password through
 * UserManager.Instance.Login. On success it stores the credentials in static fields, sets
 * correctUser and hides the window instead of closing it, so callers can still read its flags.
 * Leaving by the close icon or Escape sets isQuit. Cancel closes the window and ends running
 * ShockPadMeasurementSystem processes. Every close clears both input boxes.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;
using LB_SmartVisionCommon;
using WinForms = System.Windows.Forms;

namespace LB_SmartVisionLoginUI
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Holds the last accepted user name; the button and Enter paths store it in lower case.
        /// </summary>
        public static string userName;

        private static string userPassword;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessageA")]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        public bool isQuit = false;

        public bool correctUser = false;

        public bool login_on_off = false;

        /// <summary>
        /// Backing field for the shared window; closeLoginFrm clears it.
        /// </summary>
        private static MainWindow instanceLoginandConfirmation;

        private MainWindow()
        {
            InitializeComponent();
            correctUser = false;
        }

        /// <summary>
        /// Creates the window on the first call and returns that same object on later calls.
        /// </summary>
        public static MainWindow InstanceLoginandConfirmation()
        {
            if (instanceLoginandConfirmation == null)
            {
                instanceLoginandConfirmation = new MainWindow();
            }

            return instanceLoginandConfirmation;
        }

        private void Close_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            //关闭主窗体用户选择
            correctUser = false;
            // isQuit tells callers the user chose to leave rather than log in.
            isQuit = true;
            Close();
        }

        private void Minimize_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void Btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
            try
            {
                // 关闭测量文件
                foreach (var process in Process.GetProcesses())
                {
                    // Only processes started more than 300 ms ago are killed; one started 200 ms
                    // ago keeps running. Any exception from listing or killing processes is
                    // ignored by the empty catch.
                    if (process.ProcessName == "ShockPadMeasurementSystem"
                        && process.StartTime < DateTime.Now.AddMilliseconds(-300))
                    {
                        process.Kill();
                    }
                }
            }
            catch
            {
            }
        }

        private void Btn_KeyBoard_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo(@"C:\WINDOWS\system32\osk.exe") { UseShellExecute = true });
        }

        private void Btn_Login_Click(object sender, RoutedEventArgs e)
        {
            login_on_off = true;
            loginon();
            if (correctUser)
            {
                userName = Txt_UserName.Text.Trim().ToLower();
                userPassword = Txt_UserPassWord.Password;
                // Hiding keeps the shared instance and its flags alive for the caller after a
                // successful login.
                Hide();
            }
        }

        private void loginon()
        {
            // On failure only correctUser changes, so the values from an earlier login stay in the
            // static fields.
            if (!UserManager.Instance.Login(Txt_UserName.Text.Trim(), Txt_UserPassWord.Password))
            {
                WinForms.MessageBox.Show("请输入正确的用户名和密码.", "登录失败!", WinForms.MessageBoxButtons.OK,
                    WinForms.MessageBoxIcon.Warning);
                correctUser = false;
            }
            else
            {
                userName = Txt_UserName.Text.Trim();
                userPassword = Txt_UserPassWord.Password;
                correctUser = true;
                isQuit = false;
            }
        }

        public void closeLoginFrm()
        {
            ShowInTaskbar = false;
            // Clearing the shared reference makes the next InstanceLoginandConfirmation call build
            // a new window instead of returning this closed one.
            instanceLoginandConfirmation = null;
            Close();
        }

        private void Txt_UserPassWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                login_on_off = true;
                loginon();
                if (correctUser)
                {
                    userName = Txt_UserName.Text.Trim().ToLower();
                    userPassword = Txt_UserPassWord.Password;
                    isQuit = false;
                    Hide();
                }
            }
            else if (e.Key == Key.Escape)
            {
                correctUser = false;
                isQuit = true;
                Close();
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs on every close path, so typed credentials never stay in the boxes.
            Txt_UserName.Text = "";
            Txt_UserPassWord.Password = "";
        }
    }
}
