/*
 * Shows the users of the signed-in user's company in a grid and lets the user register new ones or
 * mark one as deleted. The grid is filled from the users service on load, after registration and
 * after a deletion. A deletion sets fields on the selected row, saves through the shared data
 * context, then offers a silent synchronization run. The two ISettingsView properties only hold
 * whatever references the host assigns.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    /// <summary>
    /// Interaction logic for SettingsViewUserAdministration.xaml
    /// </summary>
    public partial class SettingsViewUserAdministration : UserControl, ISettingsView
    {
        public SettingsViewUserAdministration()
        {
            InitializeComponent();
        }

        private Settings _TemporarySettingsReference;
        #region ISettingsView Members

        /// <summary>
        /// Временное хранилище настроек для возможности 
        /// дальнейшей конфигурации. Не сохраняется в файл!
        /// </summary>
        public Settings TemporarySettingsReference
        {
            get { return _TemporarySettingsReference; }
            set { _TemporarySettingsReference = value; }
        }

        private Order _TemporaryOrderReference;
        /// <summary>
        /// Временное хранилище заказов для нужд поиска. 
        /// Не сохраняется в файл!
        /// </summary>
        public Order TemporaryOrderReference
        {
            get { return _TemporaryOrderReference; }
            set { _TemporaryOrderReference = value; }
        }
        
        #endregion

        /// <summary>
        /// Only users of the signed-in user's company are listed.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            grdUsers.ItemsSource = ServicesRepository.Current.GetService<IUsersService>().GetUsersForCompany(AppContext.Current.User.Company);
        }

        private void btnCreateUser_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until the registration form closes, so the reload below runs after
            // the form has finished.
            new UserRegistrationForm
            {
                IsNewEmployeeRegistration = true
            }.ShowDialog();

            // The list is reloaded however the registration form was closed.
            grdUsers.ItemsSource = ServicesRepository.Current.GetService<IUsersService>().GetUsersForCompany(AppContext.Current.User.Company);
        }

        /// <summary>
        /// Nothing happens when no row is selected or the selected row is the signed-in user's own
        /// account.
        /// </summary>
        private void btnDeleteUser_Click(object sender, RoutedEventArgs e)
        {
            // The signed-in user cannot delete their own account.
            if (grdUsers.SelectedItem != null && (grdUsers.SelectedItem as User).UserId != AppContext.Current.User.UserId)
            {
                MessageBoxResult result =
                    MessageBox.Show(FindResource("AreYouSure").ToString(),
                        string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question);
                        
                 if (result == MessageBoxResult.Yes)
                {
                    var user = grdUsers.SelectedItem as User;
                    // The old values are kept so that the row can be put back the way it was if
                    // saving fails.
                    var previousDeleted = user.Deleted;
                    var previousLastChange = user.LastChange;
                    user.Deleted = true;
                    // Dating the change one second after the last synchronization (10:00:00
                    // becomes 10:00:01) makes it newer than that run.
                    user.LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1);
                    try
                    {
                        AppContext.Current.DataContext.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        // The rollback is followed by a return, so a failed save shows only the
                        // error text and skips the synchronization prompt and the reload.
                        user.Deleted = previousDeleted;
                        user.LastChange = previousLastChange;
                        MessageBox.Show(ex.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    // This is reached only after a successful save. Choosing No still saves the
                    // deletion locally; it just isn't synchronized now.
                    MessageBoxResult synchronizationResult = MessageBox.Show(FindResource("SynchronizationMessage").ToString(),
                        string.Empty, MessageBoxButton.YesNo);

                    if (synchronizationResult == MessageBoxResult.Yes)
                    {
                        var syncWindow = new SynchronizationWindow
                        {
                            Silent = true
                        };
                        syncWindow.ShowDialog();
                    }
                    // The reload runs whichever answer was given, so the grid shows the data as it
                    // is after any synchronization.
                    grdUsers.ItemsSource = ServicesRepository.Current.GetService<IUsersService>().GetUsersForCompany(AppContext.Current.User.Company);
                }
            }
        }
    }
}
