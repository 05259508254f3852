/*
 * Handles the login window. It loads saved proxy and credential settings when the window opens. On
 * a login attempt it saves or clears the remembered credentials, then either closes straight away
 * for anonymous use or checks the name and password through the login service on a
 * BackgroundWorker. PerformLogin shows a waiting screen and keeps it in waitingWindowHolder. The
 * worker's completion handler hides that screen, then closes the window on success or reports a
 * failed login. The registration and proxy links open modal dialogs.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net;

using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;

using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for LoginWindow.xaml
    /// </summary>
    public partial class LoginWindow : Window
    {
        
        public LoginWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This is assigned in PerformLogin before the worker starts, and
        /// loginWorker_RunWorkerCompleted relies on it to hide the waiting screen.
        /// </summary>
        private GarbeVia.PresentationLayer.Components.Menus.HomeScreenWide waitingWindowHolder;

        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            PerformLogin(false);
        }

        
        private void btnLoginAnonymously_Click(object sender, RoutedEventArgs e)
        {
            PerformLogin(true);
        }

        /// <summary>
        /// The login button stays disabled from here until validation fails, an exception occurs or
        /// the worker finishes. The anonymous path never re-enables it because the window closes.
        /// </summary>
        private void PerformLogin(bool anonymous)
        {
            try
            {
                this.btnLogin.IsEnabled = false;

                // Settings are saved only when the remembered values actually changed, which
                // avoids a write on every login. IsChecked is nullable, so the indeterminate state
                // neither saves nor clears.
                if (this.chbRememberCredentials.IsChecked == true && (Settings.DefaultSettings.UserName != this.tbxName.Text || Settings.DefaultSettings.Password != this.pwdxPassword.Password ))
                {
                    Settings.DefaultSettings.UserName = this.tbxName.Text;
                    Settings.DefaultSettings.Password = this.pwdxPassword.Password;
                    Settings.Save(Settings.DefaultSettings);
                }

                // Unchecking the box wipes any stored name and password, so the next Window_Loaded
                // does not prefill them.
                if (this.chbRememberCredentials.IsChecked == false && (Settings.DefaultSettings.UserName != string.Empty || Settings.DefaultSettings.Password != string.Empty))
                {
                    Settings.DefaultSettings.UserName = string.Empty;
                    Settings.DefaultSettings.Password = string.Empty;
                    Settings.Save(Settings.DefaultSettings);
                }

                if (anonymous)
                {
                    this.Close();
                }
                else
                {
                    if (this.tbxName.Text.Length == 0 || this.pwdxPassword.Password.Length == 0)
                    {
                        MessageBox.Show(
                            this.FindResource("LoginWindowLoginError").ToString(),
                            this.FindResource("LoginWindowLoginErrorTitle").ToString(),
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        this.btnLogin.IsEnabled = true;

                        return;
                    }

                    var userName = this.tbxName.Text;
                    var password = this.pwdxPassword.Password;


                    this.waitingWindowHolder = new GarbeVia.PresentationLayer.Components.Menus.HomeScreenWide();
                    this.waitingWindowHolder.ShowWaitingWindow();

                    // The argument array order, name then password, must match the indexes read in
                    // loginWorker_DoWork.
                    BackgroundWorker loginWorker = new BackgroundWorker();
                    loginWorker.DoWork += this.loginWorker_DoWork;
                    loginWorker.RunWorkerCompleted += this.loginWorker_RunWorkerCompleted;
                    loginWorker.RunWorkerAsync(new string[] { userName, password });
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
                this.btnLogin.IsEnabled = true;
            }
        }

        /// <summary>
        /// Shows one message box for the exception and then one for each inner exception, outermost
        /// first.
        /// </summary>
        private void ShowException(Exception ex)
        {
            MessageBox.Show(ex.Message);

            if (ex.InnerException != null)
            {
                this.ShowException(ex.InnerException);
            }
        }

        /// <summary>
        /// The worker was started from the UI thread, so this handler runs there and can touch
        /// controls and close the window.
        /// </summary>
        private void loginWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                this.waitingWindowHolder.HideWaitingWindow();

                bool loginResult = false;
                // A missing or non-bool result, such as one left unset after an exception in
                // DoWork, counts as a failed login.
                if (e.Result != null && e.Result is bool)
                    loginResult = (bool)e.Result;

                if (loginResult)
                {
                    this.Close();
                }
                else
                {
                    MessageBox.Show(
                        this.FindResource("LoginWindowLoginInvalid").ToString(),
                        this.FindResource("LoginWindowLoginErrorTitle").ToString(),
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                }

                this.btnLogin.IsEnabled = true;
            }
            catch { }
        }

        /// <summary>
        /// Runs off the UI thread and touches no controls. It receives the credentials only through
        /// e.Argument.
        /// </summary>
        private void loginWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var result = false;
                

                if (e.Argument != null && e.Argument is string[])
                {
                    try
                    {
                        var userName = ((string[])e.Argument)[0];
                        var password = ((string[])e.Argument)[1];

                        // Any exception from locating the service or from Login is treated as a
                        // failed login rather than reported.
                        result = ServicesRepository.Current.GetService<ILoginService>().Login(userName, password);
                    }
                    catch
                    {
                        result = false;
                    }
                }

                e.Result = result;
            }
            catch {}
        }

        private void pwdxPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.PerformLogin(false);
            }
        }

        /// <summary>
        /// The default proxy is set here, before any login request, so that the login service's web
        /// traffic can use the saved proxy.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Settings.DefaultSettings.WebProxy != null)
            {
                WebRequest.DefaultWebProxy = Settings.DefaultSettings.WebProxy;
            }

            this.tblVersionValue.Text = global::GarbeVia.BusinessLayer.ApplicationMetaInfo.GetCurrentApplicationMetaInfo().LongApplicationVersion;

            // A saved user name implies that the credentials were remembered, so the checkbox is
            // restored to match. This keeps PerformLogin from clearing them on the next attempt.
            if (!string.IsNullOrEmpty(Settings.DefaultSettings.UserName))
            {
                this.tbxName.Text = Settings.DefaultSettings.UserName;
                this.pwdxPassword.Password = Settings.DefaultSettings.Password;

                this.chbRememberCredentials.IsChecked = true;
            }

            this.tbxName.Focus();
        }

        /// <summary>
        /// ShowDialog blocks this window until the registration form closes.
        /// </summary>
        private void tblRegistration_MouseUp( object sender, MouseButtonEventArgs e )
        {
			var registration = new UserRegistrationForm()
                {
                    IsNewEmployeeRegistration = false,
                };

            registration.ShowDialog();
        }

        private void tblProxy_MouseUp( object sender, MouseButtonEventArgs e )
        {
            var proxySettings = new ProxySettingsWindow
                {
                };

            proxySettings.ShowDialog();
        }
    }
}
