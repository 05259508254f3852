/*
 * Shows a grid of companies and their contact persons fetched from the users service, exports that
 * data to an .xls file, and adds custom sorting to two columns. On Loaded the raw DataSet is
 * fetched once and kept in rawUsers. GenerateUsers then turns it into two parallel lists,
 * companies and users, linked by a generated Guid, and the grid binds to the companies list. The
 * export works from rawUsers, not from the built lists, so it needs a successful load first.
 * Sorting the person or street column swaps in a comparer whose direction is held in a static
 * property.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.BetaService;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.BusinessLayer.Model;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Repositories;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    /// <summary>
    /// Interaction logic for SettingsViewCompanies.xaml
    /// </summary>
    public partial class SettingsViewCompanies : UserControl, ISettingsView
    {
        /// <summary>
        /// Contact persons built from the first table, one per row. Loaded also tests this field,
        /// so the service is called at most once per control instance.
        /// </summary>
        private List<ServiceUser> users;
        /// <summary>
        /// One company per row of the raw table, in row order. This list is the grid's item source.
        /// </summary>
        private List<ServiceCompany> companies;
        /// <summary>
        /// The DataSet exactly as the service returned it, kept because the export depends on its
        /// column positions.
        /// </summary>
        private DataSet rawUsers;

        public SettingsViewCompanies()
        {
            InitializeComponent();
        }

        #region ISettingsView Implementation

        public Settings TemporarySettingsReference { get; set; }
        public Order TemporaryOrderReference { get; set; }

        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            // With no connection the grid is only disabled: whatever it showed before stays, and
            // nothing is fetched.
            if (!AppContext.Current.ServicesRepository.GetService<IOrderService>().IsConnectedToInternet())
            {
                grdUsers.IsEnabled = false;
            }
            else
            {
                grdUsers.IsEnabled = true;
                // The wait window is closed after the try/catch, so it also goes away when loading
                // fails.
                GarbeVia.PresentationLayer.Windows.WaitWindow waitWindow = new GarbeVia.PresentationLayer.Windows.WaitWindow();
                waitWindow.Show();
                try
                {
                    //Navazne nacitanie
                    if (users == null)
                    {                        
                        // Fetched only on the first successful load; later Loaded events skip
                        // straight to binding the cached companies list.
                        DataSet usersData = AppContext.Current.ServicesRepository.GetService<IUsersService>().GetCompaniesAndContacts();
                        rawUsers = usersData;
                        users = GenerateUsers(usersData);
                    }
                    // Binding happens on every load, including when the lists were built during an
                    // earlier one.
                    grdUsers.ItemsSource = companies;
                }
                catch (Exception ex)
                {
                    // Errors are shown with the localized Error prefix instead of being rethrown,
                    // so the wait window below still closes.
                    MessageBox.Show(FindResource("Error").ToString() + ": " + ex.Message);
                }

                waitWindow.Close();
            }
        }

        /// <summary>
        /// Reads table 0 by column position: 0 is the company name, 1 and 2 the contact's name and
        /// surname, and 3 to 10 the company's city, phone, email, street, building number, postal
        /// code, ICO and DIC. Every row yields a new company with a fresh Guid and one user
        /// pointing at it, so two rows with the same company name become two separate companies.
        /// Both fields are replaced with new lists, and an empty table leaves them empty.
        /// </summary>
        private List<ServiceUser> GenerateUsers(DataSet dataSet)
        {
            users = new List<ServiceUser>();
            companies = new List<ServiceCompany>();
            ServiceCompany company;
            ServiceUser user;
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                company = new ServiceCompany();
                company.Name = row[0].ToString();
                company.City = row[3].ToString();
                company.Phone = row[4].ToString();
                company.Email = row[5].ToString();
                company.Street = row[6].ToString();
                company.BuildingNumber = row[7].ToString();
                company.PostalCode = row[8].ToString();
                company.ICO = row[9].ToString();
                company.DIC = row[10].ToString();
                company.Id = System.Guid.NewGuid();
                user = new ServiceUser();
                user.Name = row[1].ToString();
                user.Surname = row[2].ToString();
                user.CompanyId = company.Id;

                users.Add(user);
                companies.Add(company);
            }

            // The converter receives the lists through static properties, so every converter
            // instance sees the latest data, including the one created for the person-column sort.
            Converters.SettingViewCompanyConverter.Companies = companies;
            Converters.SettingViewCompanyConverter.Users = users;

            return users;
        }

        private void btnExportXls_Click(object sender, RoutedEventArgs e)
        {
            // The export needs a prior successful load. Otherwise the click does nothing and shows
            // no message.
            if (users != null && rawUsers != null && rawUsers.Tables.Count > 0)
            {
                try
                {
                    Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
                    saveFileDialog.Filter = "Excel (*.xls)|*.xls";
                    if (saveFileDialog.ShowDialog() == true)
                    {
                        // Works on a copy, so the renaming and the column removal below leave
                        // rawUsers unchanged for later exports.
                        DataTable table = rawUsers.Tables[0].Copy();
                        // Each column first gets a distinct throwaway name (a, aa, aaa, ...). A
                        // localized title that equals another column's current name then cannot
                        // clash with it.
                        string colName = "a";
                        foreach (DataColumn col in table.Columns)
                        {
                            col.ColumnName = colName;
                            colName += "a";
                        }
                        table.Columns[0].ColumnName = FindResource("Company").ToString();
                        table.Columns[1].ColumnName = FindResource("Name").ToString();
                        table.Columns[2].ColumnName = FindResource("UserRegSurname").ToString();
                        table.Columns[3].ColumnName = FindResource("CityName").ToString();
                        table.Columns[4].ColumnName = FindResource("Phone").ToString();
                        table.Columns[5].ColumnName = FindResource("EmailAddress").ToString();
                        table.Columns[6].ColumnName = FindResource("Street").ToString();
                        // Drops the building number column, and the later columns shift left by
                        // one: raw column 8 (postal code) becomes index 7, 9 (ICO) becomes 8 and
                        // 10 (DIC) becomes 9. The table therefore needs at least 11 columns.
                        table.Columns.RemoveAt(7);
                        table.Columns[7].ColumnName = FindResource("PostNumber").ToString();
                        table.Columns[8].ColumnName = FindResource("ICO").ToString();
                        table.Columns[9].ColumnName = FindResource("CompanyRegDic").ToString();
                        //Zapis xls do suboru
                        ServicesRepository.Current.GetService<IUsersService>().ExportCompaniesXls(table, saveFileDialog.FileName);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(FindResource("Error").ToString() + ": " + ex.Message);
                }                
            }
        }

        /// <summary>
        /// Takes over sorting for the person and street columns. Any other sortable column keeps
        /// the DataGrid's default sort, because e.Handled stays false for it.
        /// </summary>
        private void grdUsers_Sorting(object sender, DataGridSortingEventArgs e)
        {
            if (e.Column != null && e.Column.CanUserSort)
            {
                if (e.Column == colPerson)
                {
                    // The companies list is an IList, so its default view is a ListCollectionView,
                    // and its CustomSort can be replaced.
                    System.Windows.Data.ListCollectionView lcv = (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(grdUsers.ItemsSource);

                    GarbeVia.BusinessLayer.Comparers.ContactPersonComparer cpc = new GarbeVia.BusinessLayer.Comparers.ContactPersonComparer();
                    // The comparer reads its converter and direction from static properties, so
                    // these are set on the type and not on cpc.
                    GarbeVia.BusinessLayer.Comparers.ContactPersonComparer.Converter = new Converters.SettingViewCompanyConverter();
                    // Each click flips the stored direction. That direction is shared by every use
                    // of this comparer, not kept per grid or per column.
                    if (GarbeVia.BusinessLayer.Comparers.ContactPersonComparer.ListSortDirection == System.ComponentModel.ListSortDirection.Ascending)
                        GarbeVia.BusinessLayer.Comparers.ContactPersonComparer.ListSortDirection = System.ComponentModel.ListSortDirection.Descending;
                    else
                        GarbeVia.BusinessLayer.Comparers.ContactPersonComparer.ListSortDirection = System.ComponentModel.ListSortDirection.Ascending;
                    lcv.CustomSort = cpc;
                    // Marks the event handled so the DataGrid does not apply its own property sort
                    // on top of the custom one.
                    e.Handled = true;
                }
            }
            
            if (e.Column != null && e.Column.CanUserSort)
            {
                if (e.Column == colStreet)
                {
                    System.Windows.Data.ListCollectionView lcv = (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(grdUsers.ItemsSource);

                    // Same toggle-and-apply steps as the person column, but no converter is
                    // assigned.
                    GarbeVia.BusinessLayer.Comparers.StreetAddressComparer cpc = new GarbeVia.BusinessLayer.Comparers.StreetAddressComparer();
                    if (GarbeVia.BusinessLayer.Comparers.StreetAddressComparer.ListSortDirection == System.ComponentModel.ListSortDirection.Ascending)
                        GarbeVia.BusinessLayer.Comparers.StreetAddressComparer.ListSortDirection = System.ComponentModel.ListSortDirection.Descending;
                    else
                        GarbeVia.BusinessLayer.Comparers.StreetAddressComparer.ListSortDirection = System.ComponentModel.ListSortDirection.Ascending;
                    lcv.CustomSort = cpc;
                    e.Handled = true;
                }
            }
        }
}
}
