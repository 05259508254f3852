/*
 * Lists the non-deleted order records stored locally, lets the user filter them, open one in the
 * order wizard, save it as a file, copy it to the database, delete it or export the list to a
 * spreadsheet. It also manages a second grid of stored documents. GetData builds display rows from
 * the metadata and caches them in currentRepository, and TextBox_TextChanged filters that cache on
 * a pool thread before handing the result back to the grid. Rows whose order data must be
 * downloaded first get a one-shot OrderDownloadEnd handler, and that handler runs the open or save
 * step. Slow steps are wrapped in ShowWaitingWindow and HideWaitingWindow, which must be called in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GarbeVia.BusinessLayer;
using System.IO;
using GarbeVia.BusinessLayer.Model;
using System.Threading;
using GarbeVia.BusinessLayer.Synchronization;
using GarbeVia.BusinessLayer.Exceptions;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Converters;
using GarbeVia.BusinessLayer.Repositories;
using System.Data;
using System.Diagnostics;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Логика взаимодействия для DataManagementWindow2.xaml
    /// </summary>
    public partial class DataManagementWindow2 : Window
    {
        #region -- Members ----------------------------------------------------------------

        /// <summary>
        /// Created and owned by the loader thread, so it may only be touched through its own
        /// Dispatcher; it stays null until that thread has built it.
        /// </summary>
        private WaitWindow waitWindow;

        /// <summary>
        /// Thread that runs the wait window's modal loop; HideWaitingWindow sets it back to null.
        /// </summary>
        private Thread loaderThread = null;

        /// <summary>
        /// The full, unfiltered list from the last GetData call; every search starts from this list
        /// rather than from what the grid currently shows.
        /// </summary>
        private List<GarbeVia.BusinessLayer.Synchronization.BetaOrderSynchronizationObject> currentRepository;

        #endregion

        #region -- Constructor ------------------------------------------------------------

        public DataManagementWindow2()
        {
            InitializeComponent();
        }

        #endregion
		
        #region -- Events -----------------------------------------------------------------

        /// <summary>
        /// Fills both grids on load. Upload and delete of documents are hidden unless a user is
        /// logged in and that user is a beta user; with no user they stay hidden too.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            GetData(true);

            grdDocuments.ItemsSource = ServicesRepository.Current.GetService<IDocumentService>().GetAllMetadata();

            if (GarbeVia.BusinessLayer.AppContext.Current.User == null || !GarbeVia.BusinessLayer.AppContext.Current.User.IsBetaUser)
            {
                btnUploadDocument.Visibility = System.Windows.Visibility.Collapsed;
                btnDeleteDocument.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        #endregion

        #region -- Other methods ----------------------------------------------------------

        /// <summary>
        /// Shows a modal wait window on a separate STA thread, so the window keeps painting while
        /// this window's thread is busy. Every exception is swallowed, so a failure here only means
        /// no wait window appears.
        /// </summary>
        public void ShowWaitingWindow()
        {
            try
            {
                // While an earlier loader thread still reports Running, no second wait window is
                // started.
                if (loaderThread != null && loaderThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    try
                    {
                        return;
                    }
                    catch { }
                }
                // Cleared before the thread starts so HideWaitingWindow can tell, by polling for
                // null, that the new window does not exist yet.
                waitWindow = null;
                loaderThread = new Thread(
                delegate(object state)
                {
                    try
                    {
                        waitWindow = new WaitWindow();
                        // ShowDialog runs its own message loop on this thread and blocks it until
                        // HideWaitingWindow closes the window.
                        waitWindow.ShowDialog();
                    }
                    catch { }
                }
                );

                try
                {
                    // WPF windows need a single-threaded apartment, so the apartment state has to
                    // be set before Start.
                    loaderThread.SetApartmentState(ApartmentState.STA);
                    loaderThread.Start();
                }
                catch { }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the window that ShowWaitingWindow opened. If no loader thread exists, the null
        /// reference exception is swallowed and the call does nothing.
        /// </summary>
        public void HideWaitingWindow()
        {
            try
            {
                if (loaderThread.IsAlive)
                {
                    // The loader thread assigns waitWindow on its own; wait until it exists.
                    while (waitWindow == null && loaderThread.IsAlive)
                    {
                        Thread.Sleep(10);
                    }
                    // Close must run on the thread that owns the window. Invoke blocks until that
                    // thread has handled it, and the thread then ends once ShowDialog returns.
                    waitWindow.Dispatcher.Invoke(
                    new Action(delegate()
                    {
                        waitWindow.Close();
                    }
                    ));
                }
                loaderThread = null;
            }
            catch
            { }
        }
        
        /// <summary>
        /// Builds an Order from serialized bytes and opens it in the wizard. If loading fails, the
        /// user gets a message, order stays null and no wizard opens.
        /// </summary>
        private void OpenBetaOrderWizard(byte[] betaOrder)
        {
            IOrderService orderService = ServicesRepository.Current.GetService<IOrderService>();

            Order order = null;
            try
            {
                MessageBoxResult messageBoxResult = MessageBox.Show(FindResource("WizardOpeningOrderPricelist").ToString(), FindResource("WizardOpeningOrderPricelistTitle").ToString(), MessageBoxButton.YesNo);
                // The Yes/No answer is passed straight to LoadStream as its applyNewPricelist
                // flag.
                bool applyNewPricelist = messageBoxResult == MessageBoxResult.Yes;

                order = orderService.LoadStream(new MemoryStream(betaOrder), applyNewPricelist);
                // Set on every order loaded here, just as btnAddFile_Click does for orders loaded
                // from a file.
                order.ManualUnitCounts = true;
            }
            catch (IncompatibleVersionException)
            {
                // A version mismatch gets its own message; any other failure shows the generic
                // message with the exception text appended.
                MessageBox.Show(FindResource("WizardIncompatibleOrder").ToString(),
                      FindResource("Error").ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}\n\n\n{1}\n{2}", FindResource("WizardErrorOpeningOrder").ToString(), FindResource("ErrorDescription").ToString(), ex.Message),
                    FindResource("Error").ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
            }

            if (order != null)
            {
                this.ShowWaitingWindow();
                
                Wizard wizard = new Wizard() { Order = order, IsOrderLoadedFromFile = true };
                // Show is not modal, so HideWaitingWindow runs as soon as the wizard has been
                // created and shown, not when it closes.
                wizard.Show();

                this.HideWaitingWindow();
            }
        }

        /// <summary>
        /// Converts the stored order to an Order and asks where to save it. The order number is the
        /// suggested file name and .garbevia the default extension. Cancelling the dialog saves
        /// nothing. Only errors from SaveFile are caught here, so conversion errors reach the
        /// caller.
        /// </summary>
        private void SaveBetaOrderToFile(BetaOrder betaOrder)
        {
            Order order = ServicesRepository.Current.GetService<IOrderService>().GetProperOrderFromBetaOrder(betaOrder);
                        
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog() { DefaultExt = ".garbevia", Filter = FindResource("FinalizationGarbeviaDocuments").ToString(), FileName = order.OrderNumber };

            if (sfd.ShowDialog() ==System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    ServicesRepository.Current.GetService<IOrderService>().SaveFile(order, sfd.FileName);
                }
                catch (Exception ex)
                {
                    var message = FindResource("FinalizationGarbeviaSavingError") + "\n \n \n" + FindResource("FinalizationGarbeviaSavingErrorDescription") + "\n" + ex.Message;
                    MessageBox.Show(message, FindResource("FinalizationGarbeviaSavingErrorHeader").ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Rebuilds the row list from every metadata record whose Deleted flag is false. Each id
        /// field is turned into display text through the converter, with the string parameter
        /// choosing the lookup. With applyToGrid false, only the search cache is refreshed.
        /// </summary>
        private List<GarbeVia.BusinessLayer.Synchronization.BetaOrderSynchronizationObject> GetData(bool applyToGrid)
        {
            var query = from item in BusinessLayer.AppContext.Current.DataContext.BetaOrderMetadatas
                        where item.Deleted == false
                        select new BetaOrderSynchronizationObject() { OrderMetadata = item };

            var orders = query.ToList<BetaOrderSynchronizationObject>();

            var converter = new BetaOrderColumnIdToValueConverter();
            foreach (var item in orders)
            {
                item.DateAdded = item.OrderMetadata.DateAdded;
                item.OrderNumber = item.OrderMetadata.OrderNumber;
                // The converter's result is cast to string, so the lookup must return a string or
                // null for this cast to succeed.
                item.BuildingType = (string)converter.Convert(item.OrderMetadata.BuildingTypeId, typeof(string), "buildingType", null);
                item.BuildingName = item.OrderMetadata.BuildingLocation;
                item.RegionNumber = (string)converter.Convert(item.OrderMetadata.BetaRegionId, typeof(string), "regionNumber", null);
                item.ProductFamilyName = (string)converter.Convert(item.OrderMetadata.ProductFamilyId, typeof(string), "productFamily", null);
                // Numeric area is stored as text so the search can match it by substring, for
                // example "12" matches 120 and 312.
                item.TotalArea = item.OrderMetadata.TotalArea.ToString();
                item.Customer = item.OrderMetadata.Customer;
                item.Investor = item.OrderMetadata.Investor;
                item.Projectant = (string)converter.Convert(item.OrderMetadata.ProjectantId, typeof(string), "projectant", null);
                item.IsPaid = item.OrderMetadata.IsPaid;
                item.UserName = (string)converter.Convert(item.OrderMetadata.UserId, typeof(string), "userId", null);
                item.CompanyName = item.OrderMetadata.CompanyName;
                item.CountryName = (string)converter.Convert(item.OrderMetadata.BetaCountryId, typeof(string), "country", null);
            }

            if (applyToGrid)
            {
                grdData.ItemsSource = orders;
            }

            // Replacing the cache means later searches run against the fresh data.
            this.currentRepository = orders;
            return orders;
        }

        /// <summary>
        /// Opens the selected row in the wizard, at once if its data is already local, otherwise
        /// once its download ends. Any exception here is swallowed without a message.
        /// </summary>
        private void btnOpen_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdData.SelectedItem != null)
                {
                    var order = (BetaOrderSynchronizationObject)grdData.SelectedItem;

                    if (order.RequiresDownload)
                    {
                        // Removing before adding keeps exactly one subscription, so repeated
                        // clicks on a row still waiting for its download open the wizard only
                        // once.
                        order.OrderDownloadEnd -= syncObject_OrderDownloadEndForOpening;
                        order.OrderDownloadEnd += syncObject_OrderDownloadEndForOpening;
                        var currentOrder = ((BetaOrderSynchronizationObject)grdData.SelectedItem).Order;
                    }
                    else
                    {
                        OpenBetaOrderWizard(order.Order.Data);
                    }
                }
            }
            catch (Exception error)
            {
            }
        }

        /// <summary>
        /// Runs once the row's order has been downloaded. The row is marked Downloaded before the
        /// wizard opens.
        /// </summary>
        private void syncObject_OrderDownloadEndForOpening(object sender, EventArgs e)
        {
            var syncObject = sender as BetaOrderSynchronizationObject;
            syncObject.SynchronizationState = SynchronizationStates.Downloaded;
            if (syncObject == null) return;

            // The handler detaches itself, so a later download-end event on the same row does not
            // open the wizard again.
            syncObject.OrderDownloadEnd -= syncObject_OrderDownloadEndForOpening;
            OpenBetaOrderWizard(syncObject.Order.Data);
        }

        /// <summary>
        /// Runs once the row's order has been downloaded. The row is marked Downloaded, the handler
        /// unsubscribes itself so it fires only once, and then the save dialog opens.
        /// </summary>
        private void syncObject_OrderDownloadEndForSavingFile(object sender, EventArgs e)
        {
            var syncObject = sender as BetaOrderSynchronizationObject;
            syncObject.SynchronizationState = SynchronizationStates.Downloaded;
            if (syncObject == null) return;

            syncObject.OrderDownloadEnd -= syncObject_OrderDownloadEndForSavingFile;
            SaveBetaOrderToFile(syncObject.Order);
        }

        /// <summary>
        /// Same flow as btnOpen_Click but ends in the save dialog. Unlike opening, a failure here
        /// is shown to the user with the exception text.
        /// </summary>
        private void btnSaveAsFile_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdData.SelectedItem != null)
                {
                    var order = (BetaOrderSynchronizationObject)grdData.SelectedItem;

                    if (order.RequiresDownload)
                    {
                        order.OrderDownloadEnd -= syncObject_OrderDownloadEndForSavingFile;
                        order.OrderDownloadEnd += syncObject_OrderDownloadEndForSavingFile;
                        // The save dialog opens later from the OrderDownloadEnd handler, not from
                        // this click.
                        var currentOrder = ((BetaOrderSynchronizationObject)grdData.SelectedItem).Order;
                    }
                    else
                    {
                        SaveBetaOrderToFile(order.Order);
                    }
                }
            }
            catch (Exception error)
            {
                MessageBox.Show((this.TryFindResource("DataManagementErrorSavingFile").ToString()+"\n\n"
                    + error.Message), this.TryFindResource("Error").ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
                       
        /// <summary>
        /// Delegates the database copy to the selected row object and shows the exception message
        /// if it fails.
        /// </summary>
        private void btnSaveAsDatabase_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdData.SelectedItem != null)
                {
                    var order = (BetaOrderSynchronizationObject)grdData.SelectedItem;

                    order.SaveOrderToDatabase();                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, FindResource("Error").ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// After confirmation, deletes the selected order through the order service and reloads the
        /// grid. Errors are swallowed silently.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdData.SelectedItem != null)
                {
                    if (MessageBox.Show(FindResource("DataManagementDeletePrompt").ToString(),
                        FindResource("DataManagementDeletePromptTitle").ToString(),
                        MessageBoxButton.YesNo, MessageBoxImage.Question)
                        == MessageBoxResult.Yes)
                    {
                        var order = (BetaOrderSynchronizationObject)grdData.SelectedItem;

                        ServicesRepository.Current.GetService<IOrderService>().DeleteBetaOrderFromDatabase(order.OrderMetadata);

                        ShowWaitingWindow();

                        // Rebinding to the full list replaces any filtered view; the search boxes
                        // keep their text but are not applied again until they change.
                        GetData(true);

                        HideWaitingWindow();
                    }
                }
            }
            catch (Exception)
            { }
 	 
        }

        private void btnSynchronize_Click(object sender, RoutedEventArgs e)
        {
            // Silent is set before the synchronization window is shown modally, so this call
            // returns only after that window closes.
            var syncWindow = new SynchronizationWindow() { Silent = true };
            syncWindow.ShowDialog();
        }

        /// <summary>
        /// Imports a .garbevia file into the local database and reloads the grid. A file that fails
        /// to load shows a message and nothing is saved.
        /// </summary>
        private void btnAddFile_Click(object sender, RoutedEventArgs e)
        {
            var ofd = new System.Windows.Forms.OpenFileDialog() { Filter = FindResource("FinalizationGarbeviaDocuments").ToString() };
            
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                IOrderService orderService = ServicesRepository.Current.GetService<IOrderService>();
                
                Order order = null;
                try
                {
                    // The second argument is false here, whereas OpenBetaOrderWizard passes the
                    // user's Yes/No answer.
                    order = orderService.LoadFile(ofd.FileName, false);
                    order.ManualUnitCounts = true;
                }
                catch (IncompatibleVersionException)
                {
                    MessageBox.Show(FindResource("WizardIncompatibleOrder").ToString(),
                          FindResource("Error").ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("{0}\n\n\n{1}\n{2}", FindResource("WizardErrorOpeningOrder").ToString(), FindResource("ErrorDescription").ToString(), ex.Message),
                        FindResource("Error").ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
                }

                if (order != null)
                {
                    orderService.SaveOrderIntoDatabase(order);
                    
                    // The converter's static index is reset to 0 before the grid is rebuilt, so
                    // the conversions in GetData start from that value.
                    BetaOrderColumnIdToValueConverter.CurrentIndex = 0;
                    GetData(true);
                }
            }
        }

        /// <summary>
        /// Exports the rows currently in the grid, so an active filter limits what is written, into
        /// a table whose column names are the grid's headers, and hands it to the order service for
        /// the .xls file.
        /// </summary>
        private void btnSaveAsXls_Click(object sender, RoutedEventArgs e)
        {            
            var dt = new System.Data.DataTable(this.TryFindResource("OrderExport").ToString());
            dt.Columns.AddRange(GetColumns(this.grdData).ToArray());

            foreach (var item in this.grdData.Items)
            {
                var row = dt.NewRow();
                var bosObject = (BetaOrderSynchronizationObject)item;
                // Fifteen values in a fixed order; they must line up with the grid's column order,
                // and a grid with fewer than fifteen columns makes this ItemArray assignment
                // throw.
                row.ItemArray = new object[] { bosObject.SynchronizationState.ToString(), 
                    bosObject.DateAdded.ToShortDateString(), 
                    bosObject.OrderNumber, 
                    bosObject.BuildingType.ToString(), 
                    bosObject.BuildingName, 
                    bosObject.RegionNumber, 
                    bosObject.ProductFamilyName, 
                    bosObject.TotalArea, 
                    bosObject.Customer, 
                    bosObject.Investor, 
                    bosObject.Projectant, 
                    bosObject.IsPaid.ToString(), 
                    bosObject.UserName, 
                    bosObject.CompanyName, 
                    bosObject.CountryName };
                dt.Rows.Add(row);
            }
            // Marks every added row as unchanged before the table is passed on.
            dt.AcceptChanges();
            
            var dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "Excel (*.xls)|*.xls";

            if (dlg.ShowDialog() == true)
            {
                ServicesRepository.Current.GetService<IOrderService>().ExportOrderListXls(dt, dlg.FileName);
            }
        }

        /// <summary>
        /// One column per grid column, named by the header's ToString. A null header throws here,
        /// and two equal header texts make AddRange throw for a duplicate column name.
        /// </summary>
        private static List<DataColumn> GetColumns(DataGrid grid)
        {
            return grid.Columns.Select(dataGridColumn => new DataColumn(dataGridColumn.Header.ToString())).ToList();
        }

        /// <summary>
        /// Returns the text form of whatever the helper yields for the item; a null result throws.
        /// </summary>
        private static string GetText(PropertyHelper helper, object item)
        {
            return helper.Invoke(item).ToString();
        }   
        
        #endregion

        #region -- Searches  ----------------------------------------------------------------

        /// <summary>
        /// Runs the search on a thread-pool thread on each text change, so filtering does not block
        /// typing. Filters are combined with AND: a row stays only if it matches every non-empty
        /// box.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                var searched = this.currentRepository.AsEnumerable();
                string lookDate = string.Empty;
                string lookOrderNumber = string.Empty;
                string lookBuildingType = string.Empty;
                string lookBuildingName = string.Empty;
                string lookRegionNumber = string.Empty;
                string lookProductFamilyName = string.Empty;
                string lookTotalArea = string.Empty;
                string lookCustomer = string.Empty;
                string lookInvestor = string.Empty;
                string lookProjectant = string.Empty;
                string lookUserName = string.Empty;
                string lookCompanyName = string.Empty;
                string lookCountryName = string.Empty;

                // Text boxes belong to the UI thread, so their values are read through a
                // synchronous Invoke. Every box but the date is lower-cased to match the
                // lower-cased fields below, which makes matching case-insensitive: "ab" matches
                // "Abc Ltd".
                this.Dispatcher.Invoke(new Action(delegate
                {
                    lookDate = tbDate.Text;
                    lookOrderNumber = tbOrderNumber.Text.ToLower();
                    lookBuildingType = tbBuildingType.Text.ToLower();
                    lookBuildingName = tbBuildingName.Text.ToLower();
                    lookRegionNumber = tbRegionNumber.Text.ToLower();
                    lookProductFamilyName = tbProductFamilyName.Text.ToLower();
                    lookTotalArea = tbTotalArea.Text.ToLower();
                    lookCustomer = tbCustomer.Text.ToLower();
                    lookInvestor = tbInvestor.Text.ToLower();
                    lookProjectant = tbProjectant.Text.ToLower();
                    lookUserName = tbUserName.Text.ToLower();
                    lookCompanyName = tbCompanyName.Text.ToLower();
                    lookCountryName = tbCountryName.Text.ToLower();
                    
                }));

                if (lookDate != string.Empty)
                {
                    try
                    {
                        // Parsed with the current culture. Text that is not a date throws and the
                        // date filter is left out, so a half-typed date does not empty the grid.
                        var date = Convert.ToDateTime(lookDate);
                        // Comparing short date strings ignores the time of day, so 5 March at
                        // 09:00 matches a typed 5 March. This filter stays deferred and runs when
                        // the next filter or the grid enumerates the sequence.
                        searched = searched.Where(item => item.DateAdded.ToShortDateString() == date.ToShortDateString());                            
                    }
                    catch
                    {
                    }
                }
                if (lookOrderNumber != string.Empty)
                {
                    try
                    {
                        // ToList forces the filter to run inside this try. If any row in the
                        // current result has a null order number, the exception drops this filter
                        // and the previous result is kept. The filters below follow the same
                        // pattern.
                        searched = searched.Where(item => item.OrderNumber.ToLower().Contains(lookOrderNumber)).ToList();
                    }
                    catch
                    {
                    }
                }
                if (lookBuildingType != string.Empty)
                {
                    try
                    {
                        searched = searched.Where(item => item.BuildingType.ToLower().Contains(lookBuildingType)).ToList();
                    }
                    catch
                    {
                    }
                }
                if (lookBuildingName != string.Empty)
                {
                    try
                    {
                        searched = searched.Where(item => item.BuildingName.ToLower().Contains(lookBuildingName)).ToList();
                    }
                    catch
                    {
                    }
                }
                if (lookRegionNumber != string.Empty)
                {
                    try
                    {
                        searched = searched.Where(item => item.RegionNumber.ToLower().Contains(lookRegionNumber)).ToList();
                    }
                    catch
                    {
                    }
                }
                if (lookProductFamilyName != string.Empty)
                {
                    try
                    {
                        searched = searched.Where(item => item.ProductFamilyName.ToLower().Contains(lookProductFamilyName)).ToList();
                    }
                    catch
                    {
                    }
                }
                if (lookTotalArea != string.Empty)
                {
                    try
                    {
                        searched = searched.Where(item => item.TotalArea.ToLower().Contains(lookTotalArea)).ToList();
                    }
                    catch
                    {
                    }
                }
                if (lookCustomer != string.Empty)
                {
                    try
                    {
                        searched = searched.Where(item => item.Customer.ToLower().Contains(lookCustomer)).ToList();
                    }
                    catch
                    {
                    }
                }
                if (lookInvestor != string.Empty)
                {
                    try
                    {
                        searched = searched.Where(item => item.Investor.ToLower().Contains(lookInvestor)).ToList();
                    }
                    catch
                    {
                    }
                }
                if (lookProjectant != string.Empty)
                {
                    try
                    {
                        searched = searched.Where(item => item.Projectant.ToLower().Contains(lookProjectant)).ToList();
                    }
                    catch
                    {
                    }
                }
                if (lookUserName != string.Empty)
                {
                    try
                    {
                        searched = searched.Where(item => item.UserName.ToLower().Contains(lookUserName)).ToList();
                    }
                    catch
                    {
                    }
                }
                if (lookCompanyName != string.Empty)
                {
                    try
                    {
                        searched = searched.Where(item => item.CompanyName.ToLower().Contains(lookCompanyName)).ToList();
                    }
                    catch
                    {
                    }
                }
                if (lookCountryName != string.Empty)
                {
                    try
                    {
                        searched = searched.Where(item => item.CountryName.ToLower().Contains(lookCountryName)).ToList();
                    }
                    catch
                    {
                    }
                }
              
                // Each text filter above is evaluated inside its own try block; the grid receives
                // the result here on the UI thread.
                this.Dispatcher.Invoke(new Action(delegate
                {
                    this.grdData.ItemsSource = searched;
                }));
            }
            );
        }
        
        #endregion

        /// <summary>
        /// Clears all thirteen search boxes.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            tbBuildingName.Clear();
            tbBuildingType.Clear();
            tbCompanyName.Clear();
            tbCountryName.Clear();
            tbCustomer.Clear();
            tbDate.Clear();
            tbInvestor.Clear();
            tbOrderNumber.Clear();
            tbProductFamilyName.Clear();
            tbProjectant.Clear();
            tbRegionNumber.Clear();
            tbTotalArea.Clear();
            tbUserName.Clear();
        }

        /// <summary>
        /// Writes the selected document's content into the application profile folder under its
        /// stored name and opens it with the program the shell associates with that file type. A
        /// file of the same name there is overwritten.
        /// </summary>
        private void btnReadDocument_Click(object sender, RoutedEventArgs e)
        {
            if (grdDocuments.SelectedItem != null)
            {
                try
                {
                    // Only the file-name part is kept, so a stored name such as "docs\\spec.pdf"
                    // becomes "spec.pdf" and cannot point outside the profile folder.
                    var fileName = Path.GetFileName(((DocumentMetadata)grdDocuments.SelectedItem).Name);
                    // An empty result, "." or "..", would name a folder instead of a file, so
                    // these names are refused and the exception text is shown below.
                    if (string.IsNullOrEmpty(fileName) || fileName == "." || fileName == "..")
                    {
                        throw new ArgumentException("Invalid document name.");
                    }

                    var path = BusinessLayer.Settings.DefaultApplicationProfilePath + "\\" + fileName;

                    System.IO.File.WriteAllBytes(path, ((DocumentMetadata)grdDocuments.SelectedItem).Document.Content);
                    Process.Start(path);
                }
                catch (Exception ex)
                {
                    MessageBox.Show((this.FindResource("Error").ToString()) + ":\n\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Uploads one chosen file as a new document with a metadata entry, saves it and reloads
        /// the document grid. Any failure is shown with the exception text.
        /// </summary>
        private void btnUploadDocument_Click(object sender, RoutedEventArgs e)
        {
            var ofd = new System.Windows.Forms.OpenFileDialog()
            {
                Title = this.FindResource("DataManagementWindowUploadDocumentFileDialogTitle").ToString()
            };

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                IDocumentService documentService = ServicesRepository.Current.GetService<IDocumentService>();

                try
                {
                    var document = documentService.Create();
                    document.Content = File.ReadAllBytes(ofd.FileName);

                    var documentMetadata = ObjectFactory.Default.CreateObject<DocumentMetadata>();
                    // The metadata holds the new document's id, the byte count and the name
                    // without its directory.
                    documentMetadata.DocumentId = document.Id;
                    documentMetadata.Length = document.Content.Length;
                    documentMetadata.Name = new FileInfo(ofd.FileName).Name;

                    // The metadata is attached to the document before Save so both are stored in
                    // one call.
                    document.DocumentMetadata.Add(documentMetadata);

                    documentService.Save(document);
                    grdDocuments.ItemsSource = documentService.GetAllMetadata();
                }
                catch(Exception ex)
                {
                    MessageBox.Show(string.Format("{0}\n\n{1}", this.FindResource("DataManagementWindowUploadDocumentError"), ex.Message), 
                        this.FindResource("Error").ToString(), MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Deletes the selected document through its metadata; the grid is reloaded even when
        /// nothing was selected.
        /// </summary>
        private void btnDeleteDocument_Click(object sender, RoutedEventArgs e)
        {
            var documentMetadata = this.grdDocuments.SelectedItem as DocumentMetadata;
            if (documentMetadata != null)
            {
                ServicesRepository.Current.GetService<IDocumentService>().DeleteDocument(documentMetadata);
            }

            grdDocuments.ItemsSource = ServicesRepository.Current.GetService<IDocumentService>().GetAllMetadata();
        }

        private void grdData_Scroll(object sender, System.Windows.Controls.Primitives.ScrollEventArgs e)
        {
        }
    }
}
