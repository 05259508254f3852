/*
 * Shows the non-deleted Projectant records from the shared data context in the grdUsers grid and
 * lets the user create, edit, soft-delete, sort by region and export them. Every action that can
 * change data ends with RefreshView, which re-queries the context so the grid matches what was
 * saved. Deleting sets the Deleted flag and a LastChange stamp, saves with one retry, and can then
 * open a synchronization window. Sorting and export both work on the grid's default
 * ListCollectionView, so an export keeps the order the user sorted.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Comparers;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    /// <summary>
    /// Interaction logic for SettingsViewProjectants.xaml
    /// </summary>
    public partial class SettingsViewProjectants : UserControl, ISettingsView
    {
        public SettingsViewProjectants()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backing field for TemporarySettingsReference; this class only stores and returns it and
        /// never reads it itself.
        /// </summary>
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

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshView();
        }

        private void btnCreateProjectant_Click(object sender, RoutedEventArgs e)
        {
            // The new Projectant is passed to the dialog, but this method neither adds it to the
            // data context nor saves it.
            var projectant = ObjectFactory.Default.CreateObject<Projectant>();
            var addProjectantWindow = new AddProjectantWindow
            {
                Projectant = projectant
            };

            addProjectantWindow.ShowDialog();
            // Runs however the dialog was closed, so the grid always re-reads the context
            // afterwards.
            RefreshView();
        }

        private void btnEditProjectant_Click(object sender, RoutedEventArgs e)
        {
            if (grdUsers.SelectedItem != null && grdUsers.SelectedItem is Projectant)
            {
                var projectantWindow = new AddProjectantWindow();
                var selected = grdUsers.SelectedItem as Projectant;

                // The dialog gets the entity fetched again from the context by ProjectantId, not
                // the grid row itself; if nothing matches, FirstOrDefault hands the dialog null.
                projectantWindow.Projectant = (from item in AppContext.Current.DataContext.Projectants
                                               where item.ProjectantId == selected.ProjectantId
                                               select item).FirstOrDefault();

                projectantWindow.ShowDialog();

            }
            // Refreshes even when no Projectant was selected and no dialog was shown.
            RefreshView();
        }

        private void RefreshView()
        {
            // ToList gives the grid an IList, so its default view is a ListCollectionView; the
            // casts in grdUsers_Sorting and btnExportProjectants_Click depend on that.
            grdUsers.ItemsSource = (from item in AppContext.Current.DataContext.Projectants
                                    where item.Deleted == false
                                    select item).ToList();

        }

        private void btnDeleteProjectant_Click(object sender, RoutedEventArgs e)
        {
            if (grdUsers.SelectedItem != null)
            {
                MessageBoxResult result;
                // This outer try covers the confirmation, the save, the synchronization prompt and
                // the refresh, and reports any failure among them with one generic message.
                try
                {
                    result = MessageBox.Show(FindResource("AreYouSure").ToString(),
                            string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question);



                    // The delete is soft: the row stays in the store. LastChange is set one second
                    // after the last synchronization date in the default settings, e.g. a date of
                    // 10:00:00 gives 10:00:01, so the stamp is later than that date.
                    if (result == MessageBoxResult.Yes)
                    {
                        (grdUsers.SelectedItem as Projectant).Deleted = true;
                        (grdUsers.SelectedItem as Projectant).LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1);
                        try
                        {

                            AppContext.Current.DataContext.SaveChanges();

                        }
                        catch
                        {
                            // ClientWins keeps the local changes and takes the store values as
                            // originals, so the second SaveChanges writes the Deleted flag over
                            // the store row. If that save also fails, the error is shown and the
                            // flow goes on.
                            AppContext.Current.DataContext.Refresh(RefreshMode.ClientWins, AppContext.Current.DataContext.Projectants);
                            try
                            {
                                AppContext.Current.DataContext.SaveChanges();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ErrorPresenter.CreateMessage(FindResource("SettingsProjectantsErrorOccuredWhileSaving").ToString(), ex), FindResource("Error").ToString());
                            }
                        }

                        // The synchronization prompt appears whether or not the save succeeded.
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
                        RefreshView();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ErrorPresenter.CreateMessage(FindResource("SettingsProjectantsErrorOccured").ToString(), ex), FindResource("Error").ToString());
                }
            }
        }

        private void grdUsers_Sorting(object sender, DataGridSortingEventArgs e)
        {
            if (e.Column != null && e.Column.CanUserSort)
            {
                // Only the region column gets custom sorting; for the other columns Handled stays
                // false and the grid sorts them itself.
                if (e.Column == colRegion)
                {
                    e.Handled = true;
                    ListCollectionView lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(grdUsers.ItemsSource);
                    BetaRegionComparer comparer = new BetaRegionComparer();
                    // The direction is a static property on BetaRegionComparer, so every click
                    // flips it from whatever value it last held, shared with any other user of
                    // that comparer.
                    if (BetaRegionComparer.ListSortDirection == System.ComponentModel.ListSortDirection.Ascending)
                        BetaRegionComparer.ListSortDirection = System.ComponentModel.ListSortDirection.Descending;

                    else
                        BetaRegionComparer.ListSortDirection = System.ComponentModel.ListSortDirection.Ascending;

                    // The culture is set before CustomSort is assigned, because assigning
                    // CustomSort re-sorts the view at once with the comparer's current static
                    // settings.
                    BetaRegionComparer.LocalizationCulture = Settings.DefaultSettings.DefaultInterfaceCulture;
                    
                    lcv.CustomSort = comparer;

                    e.Handled = true;
                }
            }
        }

        private void btnExportProjectants_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
            fileDialog.Filter = "Excel Document (*.xls) | *.xls";
            fileDialog.FileName = "Projektanti.xls";
            fileDialog.FilterIndex = 0;
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                IProjectantService service = AppContext.Current.ServicesRepository.GetService<IProjectantService>();
                // Exports the items in the order of the grid's default view, so a region sort
                // carries into the file, and only the rows RefreshView loaded (non-deleted) are
                // included.
                service.ExportXlsProjectantList(((System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(grdUsers.ItemsSource)).OfType<Projectant>().ToList(), fileDialog.FileName);
            }
        }
    }
}
