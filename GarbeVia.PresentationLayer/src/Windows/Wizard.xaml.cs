/*
 * Hosts a multi-page order wizard: Window_Loaded builds a fixed list of 21 pages, binds each page
 * and its essential rows to one shared Order, and shows one page at a time inside grdContainer.
 * Continue and Return move CurrentPageIndex forward or back, skipping any index listed in
 * IgnorePages, which ResolveWizardType fills from the order type. After each move
 * RefreshControlButtonsState updates the progress bar and the Back and Next buttons. A change of
 * the order's ProductDisplayCategory pushes the order back into every row. Closing from the last
 * two pages can save the order to the database and start a silent synchronization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Components.Menus;
using GarbeVia.PresentationLayer.Components.WizardPages.Related;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for Wizard.xaml
    /// </summary>
    public partial class Wizard
    {
        public Wizard()
        {
            InitializeComponent();
            // Starts true so that closing from the final pages offers to publish; Wizard_Closing
            // clears it while a publish is running.
            CanPublish = true;
        }

        private List<IWizardPage> wizardPages;
        /// <summary>
        /// Lazily created, so pages can be added before any list is assigned; the position of each
        /// page in this list is the index used by IgnorePages and the GoTo methods.
        /// </summary>
        public List<IWizardPage> WizardPages
        {
			get
			{
                if (wizardPages == null)
					wizardPages = new List<IWizardPage>();
				return wizardPages;
			}
			set
			{
				wizardPages = value;
			}
        }
        
        private List<int> ignorePages;
        /// <summary>
        /// Indices that Continue and Return step over. It is empty until ResolveWizardType runs.
        /// </summary>
        public List<int> IgnorePages
        {
            get
            {
                if (ignorePages == null)
                    ignorePages = new List<int>();
                return ignorePages;
            }
            set
            {
                ignorePages = value;
            }
        }

        private Order order;
        /// <summary>
        /// On first read it creates a default order with the next order number and subscribes to
        /// its changes, so every page shares this one instance.
        /// </summary>
        public Order Order
        {
			get
			{
				if (order == null)
				{
					order = Settings.GetDefaultOrder();
					order.OrderNumber = Settings.GetNextOrderNumber();
                    order.PropertyChanged += order_PropertyChanged;
				}
				return order;
			}
			set
			{
				order = value;
                // The setter subscribes the new order as well, so the value must not be null or
                // the subscription throws.
                order.PropertyChanged += order_PropertyChanged;
			}
        }

        private bool isOrderLoadedFromFile;
        public bool IsOrderLoadedFromFile
        {
			get
			{
				return isOrderLoadedFromFile;
			}
			set
			{
				isOrderLoadedFromFile = value;
			}
        }

        /// <summary>
        /// Reacts only to ProductDisplayCategory, and only once pages exist, by reassigning the
        /// same Order to every essential row so each row can recompute from it.
        /// </summary>
        private void order_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ProductDisplayCategory" && WizardPages.Count > 0)
            {
                var win = new HomeScreenWide();
                win.ShowWaitingWindow();

                // User has decided to change the kind of brick used. Update everything reset everything
                foreach (var page in WizardPages)
                {
                    // A page whose rows fail to update is skipped, so the remaining pages are
                    // still refreshed.
                    try
                    {
                        foreach (var row in page.EssentialRows)
                        {
                            row.Order = Order;
                        }
                    }
                    catch
                    {
                        
                    }
                }

                win.HideWaitingWindow();
            }
        }

        private int currentPageIndex;
        /// <summary>
        /// Is -1 before the first page is shown; Window_Loaded sets it so the first Continue lands
        /// on index 0.
        /// </summary>
        public int CurrentPageIndex
        {
			get
			{
				return currentPageIndex;
			}
			private set
			{
				currentPageIndex = value;
			}
        }

        public IWizardPage CurrentPage
        {
            get
            {
                return WizardPages[CurrentPageIndex];
            }
        }

        /// <summary>
        /// Returns false when any EssentialRow or EssentialRadioRow has a WPF validation error on
        /// its tbValue, and shows a message when verbose is set. Any exception while checking
        /// counts as valid and returns true.
        /// </summary>
        bool ValidateEssentialRowsOnIWizardPage(IWizardPage page, bool verbose)
        {
            try
            {
                // Can do only if there are not any errors
                if (page.EssentialRows.Any(row => 
                    (row is EssentialRow && System.Windows.Controls.Validation.GetErrors(((EssentialRow)row).tbValue).Count > 0) || 
                    (row is EssentialRadioRow && System.Windows.Controls.Validation.GetErrors(((EssentialRadioRow)row).tbValue).Count > 0 ) ))
                {
                    if (verbose)
                        MessageBox.Show(this.FindResource("PageContainsErrors").ToString(), this.FindResource("PageContainsErrorsHeader").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Moves to the next page that is not ignored. When the current index is -1, the
        /// CanContinue and validation checks are skipped.
        /// </summary>
        public void Continue()
        {
            // Can do only if there are more pages
            if (WizardPages.Count > CurrentPageIndex + 1)
            {
                // first page is allredy at position
                if (CurrentPageIndex > -1 && !WizardPages[CurrentPageIndex].CanContinue)
                    return;

                if (CurrentPageIndex > -1 && !ValidateEssentialRowsOnIWizardPage(CurrentPage, true))
                    return;

                grdContainer.Children.Clear();

                // For example, with IgnorePages {14, 15, 16, 17} and the current index 13, the
                // loop advances to 17 and the pre-increment below shows page 18.
                while (IgnorePages.Contains(CurrentPageIndex + 1))
                {
                   CurrentPageIndex += 1;
                }

                // Only one page is ever a child of grdContainer, which is why it is cleared first;
                // PageRefresh lets the page reload from the shared Order.
                grdContainer.Children.Add(WizardPages[++CurrentPageIndex] as UIElement);
                WizardPages[CurrentPageIndex].PageRefresh();
            }

            // refresh control buttons
		    RefreshControlButtonsState();
        }

        /// <summary>
        /// Mirrors Continue. From index 18 with IgnorePages {14, 15, 16, 17}, the loop walks down
        /// to 14 and the pre-decrement shows page 13.
        /// </summary>
        public void Return()
        {
            // Can do only if it is not the first page and if current page is permiting
            if (CurrentPageIndex != 0 && WizardPages[CurrentPageIndex].CanReturn)
            {
                if (CurrentPageIndex > -1 && !ValidateEssentialRowsOnIWizardPage(CurrentPage, true))
                    return;

				while (IgnorePages.Contains(CurrentPageIndex - 1))
				{
				   CurrentPageIndex -= 1;
				}

                grdContainer.Children.Clear();
                grdContainer.Children.Add(WizardPages[--CurrentPageIndex] as UIElement);
                WizardPages[CurrentPageIndex].PageRefresh();
            }

            // refresh control buttons
        	RefreshControlButtonsState();
        }

        /// <summary>
        /// The progress item is one slot of grdMain's width per page. With a width of 840 and 21
        /// pages, the slot is 40 wide; at index 5 the margin is 200 and the text reads 6/21.
        /// </summary>
        public void RefreshControlButtonsState()
        {
            if (WizardPages.Count != 0)
            {
                double sirkaKontejneru = grdMain.ActualWidth;
                grdProgressItem.Width = sirkaKontejneru / WizardPages.Count;
                tbProgress.Text = string.Format("{0}/{1}", (CurrentPageIndex + 1).ToString(), WizardPages.Count.ToString());
                double marginLeft = sirkaKontejneru / WizardPages.Count * CurrentPageIndex;
                if (CurrentPageIndex == WizardPages.Count - 1)
                {
                    // On the last page the item is pinned flush to the right edge.
                    marginLeft = sirkaKontejneru - grdProgressItem.Width;
                }
                grdProgressItem.Margin = new Thickness(marginLeft, grdProgressItem.Margin.Top, grdProgressItem.Margin.Right, grdProgressItem.Margin.Bottom);
            }
		    btnBack.IsEnabled = true;
			btnNext.IsEnabled = true;

            if (CurrentPageIndex == 0)
                btnBack.IsEnabled = false;
            if (CurrentPageIndex == WizardPages.Count - 1)
                btnNext.IsEnabled = false;

            // Check and refres the Contact page manually
            if (WizardPages.Count != 0)
            {
                // The Contacts page controls navigation itself, so its CanContinue and CanReturn
                // override the defaults above, and its own direct-continue button follows
                // CanContinue.
                if (CurrentPageIndex > -1 && WizardPages[CurrentPageIndex].GetType() == typeof(Components.WizardPages.WizardBase.Contacts))
                {
                    if (!WizardPages[CurrentPageIndex].CanContinue)
                        btnNext.IsEnabled = false;
                    if (!WizardPages[CurrentPageIndex].CanReturn)
                        btnBack.IsEnabled = false;
					((Components.WizardPages.WizardBase.Contacts)CurrentPage).btnContinueDirect.IsEnabled = CurrentPage.CanContinue;
                }
            }
            
        }

        /// <summary>
        /// Binds an extra page to the shared order and prepares it, returning the same instance; it
        /// does not add the page to WizardPages.
        /// </summary>
        public IWizardPage IntroduceNewPage(IWizardPage page)
        {
            page.Order = Order;
            page.PagePreparation();
            return page;
        }

        /// <summary>
        /// Only one branch matches, because each compares the same OrderType; any other type leaves
        /// the list empty and shows pages 14 to 17.
        /// </summary>
        public void ResolveWizardType()
        {
            IgnorePages.Clear();
            if (Order.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
                IgnorePages = new List<int>() { 14, 16 };
            if (Order.OrderType == OrderTypes.SimplifiedOrder)
                IgnorePages = new List<int>() { 15, 16 };
            if (Order.OrderType == OrderTypes.DirectOrder)
                IgnorePages = new List<int>() { 14, 15, 16, 17 };
            if (Order.OrderType == OrderTypes.EdgeOrder)
                IgnorePages = new List<int>() { 14, 15, 17 };
        }

        /// <summary>
        /// Continue runs its checks against page 15 and then skips forward. With DirectOrder this
        /// lands on 18, with SpecifyingSurfacesAndEdgesOrder on 17.
        /// </summary>
        public void GoToBrickSummaryPage()
        {
            CurrentPageIndex = 15;
			Continue();
        }
		public void GoToWizardSelectionPage()
		{
			// Continue advances to 13, the type selection page, which none of the ignore lists
			// contain.
			CurrentPageIndex = 12;
			Continue();
		}

		public void GoToBasicInformationPage()
		{
			// Continue advances to page 2, the basic information page, after checking page 1.
			CurrentPageIndex = 1;
			Continue();
		}

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            Continue();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Marks the wizard as open for the rest of the application; Wizard_Closing clears it
            // unless publishing fails.
            AppContext.Current.IsWizardOpen = true;

            try
            {
                CurrentPageIndex = -1;
                // Pages that need the window get it through Tag, ParentWindow, Wizard or
                // WizardWindow.
                WizardPages.Add(new Components.WizardPages.WizardBase.ProjectInformation() { Tag = this });
                WizardPages.Add(new Components.WizardPages.WizardBase.Contacts() { ParentWindow = this });
                WizardPages.Add(new Components.WizardPages.WizardBase.BasicInformation());
                WizardPages.Add(new Components.WizardPages.WizardBase.AccessoriesSelection());
                WizardPages.Add(new Components.WizardPages.WizardBase.AccessoriesDesignSelection());
                WizardPages.Add(new Components.WizardPages.WizardBase.RoofFoilSelection());
                WizardPages.Add(new Components.WizardPages.WizardBase.AdditionalRoofFoil());
                WizardPages.Add(new Components.WizardPages.WizardBase.DripEdge());
				WizardPages.Add(new Components.WizardPages.WizardBase.SnowProtection());
                WizardPages.Add(new Components.WizardPages.WizardBase.AirCondition());
                WizardPages.Add(new Components.WizardPages.WizardBase.RoofSteps());
                WizardPages.Add(new Components.WizardPages.WizardBase.Piping());
				WizardPages.Add(new Components.WizardPages.WizardBase.GambrelAndValleyEdge());
                WizardPages.Add(new Components.WizardPages.WizardBase.WizardTypeSelection() { Wizard = this });
                WizardPages.Add(new Components.WizardPages.WizardBase.SimplifiedRoofShapes());
                WizardPages.Add(new Components.WizardPages.WizardBase.SurfaceEditing());
                WizardPages.Add(new Components.WizardPages.WizardBase.EdgeWizard());
                WizardPages.Add(new Components.WizardPages.WizardBase.EdgeSummary());
                WizardPages.Add(new Components.WizardPages.WizardBase.BrickAccessoriesSummary());
                WizardPages.Add(new Components.WizardPages.WizardBase.Finalization());
                WizardPages.Add(new Components.WizardPages.WizardBase.FinalOrderOptions() { WizardWindow = this });
                
                // Every page gets the order before PagePreparation and its rows afterwards; a
                // failing page is left as is and the loop goes on.
                foreach (IWizardPage page in WizardPages)
                {
                    try
                    {
                        page.Order = Order;
                        page.PagePreparation();
                        foreach (var row in page.EssentialRows)
                        {
                            row.Order = Order;
                        }
                    }
                    catch
                    {
                    }
                }

                // IF ORDER IS LOADED, skip ahead to the final pages
                if (IsOrderLoadedFromFile)
                    CurrentPageIndex = WizardPages.Count - 3;

                Continue();

                // Runs after the first Continue, so that first move uses whatever IgnorePages held
                // before, normally an empty list.
                ResolveWizardType();
                RefreshControlButtonsState();
                // The handler is attached only when loading succeeds, so a window that failed to
                // load closes without the publish prompt.
                this.Closing += Wizard_Closing;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this.FindResource("Error") + "\n\n" + ex.Message);
            }
            try
            {
                ((HomeScreenWide)Tag).HideWaitingWindow();
            }
            catch { }
        }
        bool canPublish;
        public bool CanPublish
        {
			get
			{
				return canPublish;
			}
			set
			{
				canPublish = value;
			}
        }
        /// <summary>
        /// Offers publishing only from page 19 or later, for a new order, with a signed-in user and
        /// while CanPublish is set.
        /// </summary>
        private void Wizard_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // IN CASE ORDER WAS NOT LOADED AND IS BEING COMPLETED AND CLOSING
            if (CurrentPageIndex >= 19 && !IsOrderLoadedFromFile && AppContext.Current.User != null && CanPublish)
            {
                if (MessageBox.Show(TryFindResource("FinalOrderOptionsPublishQuestion").ToString(), "GarbeVia", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    try
                    {
                        // Cleared before saving so that another close during publishing does not
                        // prompt again.
                        CanPublish = false;
                        // Commit into the database
                        IOrderService orderService = ServicesRepository.Current.GetService<IOrderService>();
                        orderService.SaveOrderIntoDatabase(Order);

                        // Start sync
                        var win = new SynchronizationWindow() { Silent = true };
                        win.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        // On failure the flag is restored, the error is shown and the close is
                        // cancelled, so IsWizardOpen stays true.
                        CanPublish = true;
                        MessageBox.Show(this.FindResource("Error") + "\n\n" + ex.Message);
                        e.Cancel = true;
                        return;
                    }
                }
            }

            AppContext.Current.IsWizardOpen = false;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            Return();
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The progress item width depends on grdMain.ActualWidth, so it is recomputed on every
            // resize.
            RefreshControlButtonsState();
        }
    }
}
