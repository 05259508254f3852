using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    /// <summary>
    /// All users of every company, as the service lists them, and a password change for the one
    /// selected. Offered to beta users only.
    /// </summary>
    public partial class SettingsViewUsers : UserControl, ISettingsView
    {
        private List<UserAdministrationObject> users;

        public SettingsViewUsers()
        {
            InitializeComponent();
        }

        #region ISettingsView Implementation

        public Settings TemporarySettingsReference { get; set; }
        public Order TemporaryOrderReference { get; set; }

        #endregion

        /// <summary>
        /// The list comes from the service, so nothing is fetched while offline.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!AppContext.Current.ServicesRepository.GetService<IOrderService>().IsConnectedToInternet())
            {
                grdUsers.IsEnabled = false;
                btnChangePassword.IsEnabled = false;
                return;
            }

            grdUsers.IsEnabled = true;
            btnChangePassword.IsEnabled = true;
            try
            {
                // Fetched once per control instance; later Loaded events reuse the list.
                if (users == null)
                    users = GenerateUsers(AppContext.Current.BetaService.GetUsersOverview());
                grdUsers.ItemsSource = users;
            }
            catch (Exception ex)
            {
                MessageBox.Show(FindResource("Error").ToString() + ": " + ex.Message);
            }
        }

        /// <summary>
        /// One user per row of the first table, read by column name: UserId, UserName, Name,
        /// Surname, Email, PhoneNumber and CompanyName. DBNull cells become empty strings.
        /// </summary>
        private static List<UserAdministrationObject> GenerateUsers(DataSet dataSet)
        {
            var result = new List<UserAdministrationObject>();
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                result.Add(new UserAdministrationObject
                {
                    UserId = new Guid(row["UserId"].ToString()),
                    Username = row["UserName"].ToString(),
                    Name = row["Name"].ToString(),
                    Surname = row["Surname"].ToString(),
                    Email = row["Email"].ToString(),
                    PhoneNumber = row["PhoneNumber"].ToString(),
                    CompanyName = row["CompanyName"].ToString()
                });
            }
            return result;
        }

        private void btnChangePassword_Click(object sender, RoutedEventArgs e)
        {
            var user = grdUsers.SelectedItem as UserAdministrationObject;
            if (user == null) return;

            new ChangeUserPasswordWindow { editUser = user, Owner = Window.GetWindow(this) }.ShowDialog();
        }
    }
}
