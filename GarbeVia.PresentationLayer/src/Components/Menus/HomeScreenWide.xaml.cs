/*
 * Runs the wide home-screen menu. Each menu item's Tag holds a page control that is swapped into
 * grdContent while the item is hovered, and the default page comes back when the pointer leaves
 * the panel. Clicking an item opens the matching window, order file, help file, manual or price
 * list link. ShowWaitingWindow and HideWaitingWindow are used as a pair around slow window
 * construction: a WaitWindow runs on its own STA thread and is closed through that window's
 * dispatcher.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using GarbeVia.PresentationLayer.Components.HomeScreenPages;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    /// <summary>
    /// Interaction logic for HomeScreenWide.xaml
    /// </summary>
    public partial class HomeScreenWide : UserControl
    {
        /// <summary>
        /// Thread that owns the wait window; it is null before the first ShowWaitingWindow and
        /// after each HideWaitingWindow.
        /// </summary>
        private System.Threading.Thread loaderThread = null;

        Windows.Wizard wizardReference;

        Windows.WaitWindow waitWindow;

        /// <summary>
        /// A single page instance, shown whenever no menu item is hovered.
        /// </summary>
        private readonly Default view = new Default();

        public HomeScreenWide()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared hover handler: the sender's Tag is expected to hold a UIElement page, which
        /// replaces whatever grdContent was showing; storyboards that are missing from the
        /// resources are skipped.
        /// </summary>
        private void ItemHelp_MouseEnter(object sender, MouseEventArgs e)
        {
            Storyboard sb = (Storyboard)this.TryFindResource("ContentAnimatorFade");
            if (sb != null) sb.Begin();

            // Clearing first detaches the previous page, so the same page instance can be added
            // again later, since a WPF element can have only one parent panel.
            grdContent.Children.Clear();
            if (((MenuItem)sender).Tag != null)
            {               
                grdContent.Children.Add((System.Windows.UIElement)((MenuItem)sender).Tag);
            }
            sb = (Storyboard)this.TryFindResource("ContentAnimatorShow");
            if (sb != null) sb.Begin();
        }

        private void ShowDefaultView()
        {
            // Wraps the default page in a throwaway MenuItem so the hover handler can be reused;
            // that handler never reads the null event args.
            ItemHelp_MouseEnter(new MenuItem() { Tag = view}, null);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Each item keeps its page instance in Tag; the pages are created on every Loaded
            // event and read back by the hover handler.
            ItemWizard.Tag = new global::GarbeVia.PresentationLayer.Components.HomeScreenPages.RunWizard();
            ItemSettings.Tag = new global::GarbeVia.PresentationLayer.Components.HomeScreenPages.ShowSettings();
            ItemLoad.Tag = new global::GarbeVia.PresentationLayer.Components.HomeScreenPages.OpenFile();
            ItemHelp.Tag = new global::GarbeVia.PresentationLayer.Components.HomeScreenPages.Helper();
            ItemDataManagement.Tag = new GarbeVia.PresentationLayer.Components.HomeScreenPages.ManageData();
            ItemManual.Tag = new global::GarbeVia.PresentationLayer.Components.HomeScreenPages.Manual();
            ItemPricelist.Tag = new global::GarbeVia.PresentationLayer.Components.HomeScreenPages.Pricelist();

            tblVersion.Text = BusinessLayer.ApplicationMetaInfo.GetCurrentApplicationMetaInfo().LongApplicationVersion;

            grdContent.Children.Add(this.ItemWizard.Tag as System.Windows.UIElement);

            ShowDefaultView();

            // Internet access is checked only once, at load; if it was missing then, the sync
            // button stays hidden from that point on.
            if (!BusinessLayer.Repositories.ServicesRepository.Current.GetService<BusinessLayer.Services.IOrderService>().IsConnectedToInternet())
                this.btnSync.Visibility = Visibility.Hidden;
        }


        /// <summary>
        /// Shows a modal WaitWindow on a separate STA thread, so it keeps responding while the UI
        /// thread is busy creating another window; the method returns once the window object
        /// exists.
        /// </summary>
        public void ShowWaitingWindow()
        {            
            try
            {                
                // A loader thread that still reports Running means a wait window is already up, so
                // no second one is started.
                if (loaderThread != null && loaderThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    try
                    {
                        return;
                    }
                    catch { }
                }

                // Holds the caller until waitWindow has been assigned, so a following
                // HideWaitingWindow can reach it.
                System.Threading.ManualResetEvent windowCreated = new System.Threading.ManualResetEvent(false);
                loaderThread = new System.Threading.Thread((state) =>
                {
                    try 
                    {
                        waitWindow = new global::GarbeVia.PresentationLayer.Windows.WaitWindow();
                        // Signalled before ShowDialog, because ShowDialog blocks this thread until
                        // the window closes; the catch also signals, so the caller is not left
                        // waiting when construction fails.
                        windowCreated.Set();
                        waitWindow.ShowDialog();                        
                    }
                    catch { windowCreated.Set(); }
                });

                try {
                    // WPF windows need a single-threaded apartment, and the apartment state must
                    // be set before Start.
                    loaderThread.SetApartmentState(System.Threading.ApartmentState.STA);
                    loaderThread.Start();
                    windowCreated.WaitOne();
                } catch { }
            }
            catch { }                    
        }
        /// <summary>
        /// Closes the wait window and drops the loader thread; any exception, including one from a
        /// call made with no loader thread, is swallowed.
        /// </summary>
        public void HideWaitingWindow()
        {
            try
            {
                if (loaderThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    // The window belongs to the loader thread, so Close is marshalled there;
                    // closing ends its ShowDialog and lets that thread finish.
                    waitWindow.Dispatcher.Invoke((Action)(() => { waitWindow.Close(); }));
                }
                // Cleared whether or not the close happened, so the next ShowWaitingWindow starts
                // a new thread.
                loaderThread = null;
            }
            catch { }
        }

        /// <summary>
        /// Click dispatcher for every menu item, branching on which item raised MouseUp; the
        /// wizard, settings, load and data-management branches do nothing while AppContext reports
        /// a wizard as open.
        /// </summary>
        private void ItemHelp_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (sender == ItemWizard)
            {
                if (!BusinessLayer.AppContext.Current.IsWizardOpen)
                {
                    // The wait window only covers the construction of the wizard window and is
                    // closed right after Show returns, because Show does not wait for the wizard
                    // to close.
                    ShowWaitingWindow();
                    try
                    {
                        global::GarbeVia.PresentationLayer.Windows.Wizard wizard = new global::GarbeVia.PresentationLayer.Windows.Wizard();
                        wizard.Show();
                    }
                    catch (Exception xc)
                    {
                        BusinessLayer.Exceptions.GarbeViaException ta = new BusinessLayer.Exceptions.GarbeViaException(xc, "Error loading wizard.");
                    }
                    HideWaitingWindow();
                }                
            }
            if (sender == ItemSettings)
            {
                if (!global::GarbeVia.BusinessLayer.AppContext.Current.IsWizardOpen)
                {
                    ShowWaitingWindow();
                    try
                    {
                        global::GarbeVia.PresentationLayer.Windows.SettingsWindow sw = new global::GarbeVia.PresentationLayer.Windows.SettingsWindow();
                        sw.Show();
                    }
                catch (Exception xc)
                {
                    }
                    HideWaitingWindow();
                }
            }
            if (sender == ItemLoad)
            {
                if (!global::GarbeVia.BusinessLayer.AppContext.Current.IsWizardOpen)
                {

                    System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
                    // The filter text comes from a resource, and FindResource throws if that key
                    // is missing.
                    ofd.Filter = this.FindResource("FinalizationGarbeviaDocuments").ToString();

                    if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        global::GarbeVia.BusinessLayer.Services.IOrderService orderService = global::GarbeVia.BusinessLayer.Repositories.ServicesRepository.Current.GetService<global::GarbeVia.BusinessLayer.Services.IOrderService>();

                        global::GarbeVia.BusinessLayer.Order _order = null;

                        try
                        {
                            // The user decides whether the price list is loaded along with the
                            // order; Yes becomes true for LoadFile.
                            System.Windows.MessageBoxResult LoadPricelistWithOrder = System.Windows.MessageBox.Show(this.FindResource("WizardOpeningOrderPricelist").ToString(),
                                                                                                                        this.FindResource("WizardOpeningOrderPricelistTitle").ToString(), System.Windows.MessageBoxButton.YesNo);
                            bool LoadPricelistWithOrderResult = LoadPricelistWithOrder == System.Windows.MessageBoxResult.Yes ? true : false;

                            _order = orderService.LoadFile(ofd.FileName, LoadPricelistWithOrderResult);
                            _order.ManualUnitCounts = true;
                        }
                        catch (global::GarbeVia.BusinessLayer.Exceptions.IncompatibleVersionException)
                        {
                            // A version mismatch gets its own message; any other failure shows the
                            // generic message followed by the exception text.
                            System.Windows.MessageBox.Show(this.FindResource("WizardIncompatibleOrder").ToString(),
                                                              this.FindResource("Error").ToString(),
                                                              System.Windows.MessageBoxButton.OK,
                                                              System.Windows.MessageBoxImage.Hand);
                        }
                        catch (Exception ex)
                        {
                            System.Windows.MessageBox.Show(
                                string.Format("{0}\n\n\n{1}\n{2}",
                                this.FindResource("WizardErrorOpeningOrder").ToString(),
                                this.FindResource("ErrorDescription").ToString(),
                                ex.Message),
                                this.FindResource("Error").ToString(),
                                System.Windows.MessageBoxButton.OK,
                                System.Windows.MessageBoxImage.Hand);
                        }
                        
                        // _order stays null after either catch, so the wizard opens only for a
                        // file that loaded successfully.
                        if (_order != null)
                        {
                            ShowWaitingWindow();
                            global::GarbeVia.PresentationLayer.Windows.Wizard wizard = new global::GarbeVia.PresentationLayer.Windows.Wizard();
                            wizard.Order = _order;
                            wizard.IsOrderLoadedFromFile = true;
                            // The wizard opens modally with this control in its Tag and
                            // IsOrderLoadedFromFile set, so this handler resumes only after the
                            // wizard closes.
                            wizard.Tag = this;
                            wizard.ShowDialog();
                        }

                    }
                }
            }
            if (sender == ItemHelp)
            {
                // helpcz.xls is resolved against the current working directory; if the file is
                // absent nothing happens, and if it exists the shell opens it with its associated
                // application.
                if (System.IO.File.Exists("helpcz.xls") == true)
                {
                    try
                    {
                        System.Diagnostics.Process.Start(@"helpcz.xls");
                    }
                    catch (Exception d)
                    {
                        System.Windows.MessageBox.Show(d.Message);
                    }
                }
            }
            if (sender == ItemDataManagement)
            {
                if (!global::GarbeVia.BusinessLayer.AppContext.Current.IsWizardOpen)
                {
                    ShowWaitingWindow();
                    try
                    {
                        global::GarbeVia.PresentationLayer.Windows.DataManagementWindow2 dm = new global::GarbeVia.PresentationLayer.Windows.DataManagementWindow2();
                        dm.Show();
                    }
                catch (Exception xc)
                {
                    }
                    HideWaitingWindow();
                }
            }
            if (sender == ItemManual)
            {
                try
                {
                    // The manual and price list addresses come from Themes.Locals and are opened
                    // through the shell; failures are ignored.
                    System.Diagnostics.Process.Start(Themes.Locals.ManualUrl);
                }
                catch
                {

                }
            }
            if(sender == ItemPricelist)
            {
                try
                {
                    System.Diagnostics.Process.Start(Themes.Locals.PricelistUrl);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Leaving the menu panel brings back the default page.
        /// </summary>
        private void StackPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            ShowDefaultView();
        }

        private void btnSync_Click(object sender, RoutedEventArgs e)
        {
            try
            { 
                Windows.SynchronizationWindow sw = new Windows.SynchronizationWindow();
                // Silent is set before the modal window is shown; any exception from creating or
                // showing it is swallowed.
                sw.Silent = true;
                sw.ShowDialog();
            }
            catch { }
        }

        private void LinkClick(object sender, MouseButtonEventArgs e)
        {
            Windows.About a = new Windows.About();
            a.ShowDialog();
        }
    }
}
