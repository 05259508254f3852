/*
 * A wizard page that shows four contact sub-pages (investor, projectant, sponsor, regional
 * manager) one at a time in grdContainer, with previous and next buttons and a selection rectangle
 * that moves to the active tab's column. PagePreparation creates the sub-pages, and it must run
 * before validation or navigation, because both dereference them. InsertPage is the one place that
 * swaps the shown sub-page and works out the previous and next targets. The chain includes the
 * projectant step only for beta users, who are also the only ones who see its tab. Validation asks
 * each sub-page's CanContinue, and the regional-manager step leads on to the wizard's selection
 * page through ParentWindow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.PresentationLayer.Components.WizardPages.WizardContacts;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    /// <summary>
    /// Interaction logic for Contacts.xaml
    /// </summary>
    public partial class Contacts : UserControl, IWizardPage
    {
        #region Constructor

        public Contacts()
        {
            // The control is its own DataContext, so XAML bindings resolve against its properties.
            InitializeComponent();
          
            //Databinding
            this.DataContext = this;
        }

        #endregion
        #region Class properities
        /// <summary>
        /// Gets or Sets the InvestorPage
        /// </summary>
        private GarbeVia.BusinessLayer.IContactPage InvestorPage { get; set; }
        /// <summary>
        /// Gets or Sets the SponsorPage
        /// </summary>
        private GarbeVia.BusinessLayer.IContactPage SponsorPage { get; set; }
        /// <summary>
        /// Gets or Sets the ProjectantPage
        /// </summary>
        private GarbeVia.BusinessLayer.IContactPage ProjectantPage { get; set; }
        /// <summary>
        /// Gets or Sets the RegionalManagerPage
        /// </summary>
        private GarbeVia.BusinessLayer.IContactPage RegionalManagerPage { get; set; }
        /// <summary>
        /// Gets or Sets the NextPage
        /// </summary>
        private GarbeVia.BusinessLayer.IContactPage NextPage { get; set; }
        /// <summary>
        /// Gets or Sets the PreviousPage
        /// </summary>
        private GarbeVia.BusinessLayer.IContactPage PreviousPage { get; set; }
        /// <summary>
        /// Gets or Sets the current Order
        /// </summary>
        public GarbeVia.BusinessLayer.Order Order { get; set; }

        #endregion

        #region IWizardPage implementation

        /// <summary>
        /// Gets or Sets the current parent window
        /// </summary>
        public GarbeVia.PresentationLayer.Windows.Wizard ParentWindow { get; set; }

        /// <summary>
        /// Gets or Sets boolean value indicating if this page allows the user to continue
        /// </summary>
        public bool CanContinue
        {
            get
            {
                // Uses the silent check, so polling CanContinue never switches the shown sub-page
                // or opens a message box.
                return IsFilledProperly(false);
            }
        }
        /// <summary>
        /// Gets or Sets boolean value indicating if this page allows the user to return
        /// </summary>
        public bool CanReturn
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Tells user control that it s parent is about to go next or previous
        /// </summary>
        public bool IsFilledProperly()
        {
            // The parameterless form is verbose: a failing check may switch the shown sub-page and
            // show a message box.
            return this.IsFilledProperly(true);
        }
        /// <summary>
        /// Tells user control that it s parent is about to go next or previous
        /// </summary>
        public bool IsFilledProperly(bool verbose)
        {
            //Returns true if all contacts are filled properly
            bool filledProperly = true;
            // Checks run in the order regional manager, sponsor, projectant, investor, and in
            // verbose mode each failure calls InsertPage, so the last failing page stays shown.
            // For example, if sponsor and investor both fail, the investor page ends up displayed.
            if (!RegionalManagerPage.CanContinue)
            {
                if (verbose)
                {
                    InsertPage(RegionalManagerPage);
                }
                filledProperly = false;
            }
            if (!SponsorPage.CanContinue)
            {
                if (verbose)
                {
                    InsertPage(SponsorPage);
                }
                filledProperly = false;
            }
            // The projectant is validated only for a beta user, in two cases: when the order was
            // not loaded from file, or when it was loaded from file and the projectant Id text
            // differs from the literal it is compared with. Non-beta users never have this page
            // checked.
            if (!(ParentWindow.IsOrderLoadedFromFile || AppContext.Current.User == null || !AppContext.Current.User.IsBetaUser)
                || ParentWindow.IsOrderLoadedFromFile && Order.Projectant.Id.ToString() != "00000000-0000-0000-0000-000000000000"
                && AppContext.Current.User != null && AppContext.Current.User.IsBetaUser)
            {
                if (!ProjectantPage.CanContinue)
                {
                    if (verbose)
                    {
                        InsertPage(ProjectantPage);
                    }
                    filledProperly = false;
                }                
            }
            if (!InvestorPage.CanContinue)
            {
                if (verbose)
                {
                    InsertPage(InvestorPage);
                }
                filledProperly = false;
            }
            // All four checks run before this point, so every failing page has been visited before
            // the single message is shown.
            if (!filledProperly)
            {
                if (verbose)
                    MessageBox.Show(Resources["ContactsInputError"].ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Refreshes page elements
        /// </summary>
        public void PageRefresh()
        {
          
        }

        /// <summary>
        /// Prepares page elements
        /// </summary>
        public void PagePreparation()
        {
            // Each call creates fresh sub-pages that share this control's Order; only
            // RegionalManagerPage is given no ParentWindow.
            InvestorPage = new InvestorPage() { Order = this.Order, ParentWindow = this };
            ProjectantPage = new ProjectantPage() { Order = this.Order, ParentWindow = this };
            SponsorPage = new SponsorPage() { Order = this.Order, ParentWindow = this };
            RegionalManagerPage = new RegionalManagerPage() { Order = this.Order };
            
            // The projectant tab is collapsed by default and becomes visible only for a logged-in
            // beta user.
            this.btnProjectant.Visibility = System.Windows.Visibility.Collapsed;
            if (AppContext.Current.User != null && AppContext.Current.User.IsBetaUser)
            {
                this.btnProjectant.Visibility = System.Windows.Visibility.Visible;
            }

            AnimateButton(btnInvestor);
            InsertPage(InvestorPage);
            this.tblContinueDirectText.Text = this.FindResource("WizardContactDirectOrder").ToString();

        }
        /// <summary>
        /// Refreshes wizard control buttons
        /// </summary>
        public void WizardButtonRefresh()
        {
            // ParentWindow is assigned from outside, so the refresh is skipped while it is unset.
            if (ParentWindow != null)
            {
                ParentWindow.RefreshControlButtonsState();
            }
        }
        #endregion

        #region Class methods
        /// <summary>
        /// Inserts IWizardPage into grdContainer
        /// </summary>
        /// <param name="page"></param>
        private void InsertPage(GarbeVia.BusinessLayer.IContactPage page)
        {
            // Clearing before adding keeps exactly one sub-page in the container, which
            // btnContinueContact_Click relies on when it tests Contains.
            this.grdContainer.Children.Clear();
            this.grdContainer.Children.Add(page as UserControl);

            ///ikonice
            BitmapImage bitProjectantImage = new BitmapImage(new Uri("pack://application:,,,/Resources/Projectant.png"));
            BitmapImage bitSponsorImage = new BitmapImage(new Uri("pack://application:,,,/Resources/Person.png"));
            BitmapImage bitRegionalManagerImage = new BitmapImage(new Uri("pack://application:,,,/Resources/Manager.png"));
            BitmapImage bitInvestorImage = new BitmapImage(new Uri("pack://application:,,,/Resources/Money.png"));
            
            // Shared defaults are reset on every call, and the per-page blocks below override
            // them: the investor step hides Previous, and the regional-manager step swaps Continue
            // for Continue-direct.
            this.btnContinueContact.Visibility = System.Windows.Visibility.Visible;
            this.btnPreviousContact.Visibility = System.Windows.Visibility.Visible;
            this.btnContinueContact.IsEnabled = true;
            this.btnContinueDirect.Visibility = System.Windows.Visibility.Collapsed;
            
            // Chain for beta users: Investor → Projectant → Sponsor → RegionalManager; for other
            // users: Investor → Sponsor → RegionalManager.
            if(page == InvestorPage)
            {

                if (AppContext.Current.User != null && AppContext.Current.User.IsBetaUser)
                {
                    this.imgNextContactIcon.Source = bitProjectantImage;
                    this.tblNextContactText.Text = this.FindResource("WizardContactProjectant").ToString();
                    NextPage = ProjectantPage;                
                }
                else
                {
                    this.imgNextContactIcon.Source = bitSponsorImage;
                    this.tblNextContactText.Text = this.FindResource("WizardContactSponsor").ToString();
                    NextPage = SponsorPage;
                }

                // Hidden rather than Collapsed keeps the button's layout space, so the other
                // buttons do not shift on the first step.
                this.btnPreviousContact.Visibility = System.Windows.Visibility.Hidden;
                // A null PreviousPage makes btnPreviousContact_Click do nothing on this step.
                this.PreviousPage = null;
                AnimateButton(btnInvestor);
            }
            if (page == ProjectantPage)
            {
                this.imgNextContactIcon.Source = bitSponsorImage;
                this.tblNextContactText.Text = this.FindResource("WizardContactSponsor").ToString();
                NextPage = SponsorPage;

                // On the projectant step, Previous always points back to the investor step.
                this.imgPreviousContactIcon.Source = bitInvestorImage;
                this.tblPreviousContactText.Text = this.FindResource("WizardContactInvestor").ToString();
                this.PreviousPage = InvestorPage;

                AnimateButton(btnProjectant);
            }
            if (page == SponsorPage)
            {
                this.tblNextContactText.Text = this.FindResource("WizardContactRegionalManager").ToString();
                this.imgNextContactIcon.Source = bitRegionalManagerImage;
                this.NextPage = RegionalManagerPage;
                // On the sponsor step, Previous points to the projectant step for beta users and
                // to the investor step otherwise, mirroring the investor step's Next.
                if (AppContext.Current.User != null && AppContext.Current.User.IsBetaUser)
                {
                    this.imgPreviousContactIcon.Source = bitProjectantImage;
                    this.tblPreviousContactText.Text = this.FindResource("WizardContactProjectant").ToString();
                    this.PreviousPage = ProjectantPage;
                }
                else
                {
                    this.imgPreviousContactIcon.Source = bitInvestorImage;
                    this.tblPreviousContactText.Text = this.FindResource("WizardContactInvestor").ToString();
                    this.PreviousPage = InvestorPage;
                }
                AnimateButton(this.btnSponsor);
            }
            if (page == RegionalManagerPage)
            {
                // The last step has no next sub-page, so Continue is replaced by the direct-order
                // button.
                this.btnContinueContact.Visibility = System.Windows.Visibility.Collapsed;
                this.btnContinueDirect.Visibility = System.Windows.Visibility.Visible;
                this.tblContinueDirectText.Text = this.FindResource("WizardContactDirectOrder").ToString();
                this.imgNextContactIcon.Source = null;
                // CanContinue runs the silent full validation, so the direct button is enabled
                // only if every required sub-page passes at the moment this step is inserted.
                if(this.CanContinue )
                    this.btnContinueDirect.IsEnabled = true;
                else
                    this.btnContinueDirect.IsEnabled = false;


                this.imgPreviousContactIcon.Source = bitSponsorImage;
                this.tblPreviousContactText.Text = this.FindResource("WizardContactSponsor").ToString();
                this.PreviousPage = SponsorPage;
                AnimateButton(this.btnManager);
            }

        }
        /// <summary>
        /// Animates the selection indicator
        /// </summary>
        /// <param name="button"></param>
        private void AnimateButton(Button button)
        {
            // Moves rectSelection into the same Grid column as the button, which assumes the
            // buttons and the rectangle share one Grid.
            Grid.SetColumn(this.rectSelection, Grid.GetColumn(button));
        }
        #endregion

        #region Handling buttons
        private void btnInvestor_Click(object sender, RoutedEventArgs e)
        {
            InsertPage(InvestorPage);
        }
        private void btnProjectant_Click(object sender, RoutedEventArgs e)
        {
            InsertPage(ProjectantPage);
        }
        private void btnSponsor_Click(object sender, RoutedEventArgs e)
        {
            InsertPage(SponsorPage);
        }
        private void btnManager_Click(object sender, RoutedEventArgs e)
        {
            InsertPage(RegionalManagerPage);
        }
        #endregion

        #region Essential Rows and support
        /// <summary>
        /// Gets a list of row elements which are of type UIElement and implement the ISavable interface
        /// </summary>
        public List<IEssentialRow> EssentialRows
        {
            // This page has no essential rows; each call returns a new empty list.
            get
            {
                return new List<IEssentialRow>();
            }
        }
        #endregion

        private void btnContinueContact_Click(object sender, RoutedEventArgs e)
        {
            // Leaves for the selection page only when the regional-manager sub-page is currently
            // shown and all checks pass.
            if (this.grdContainer.Children.Contains(RegionalManagerPage as UIElement) && this.CanContinue)
            {
                this.ParentWindow.GoToWizardSelectionPage();
            }
            if (this.NextPage != null)
                this.InsertPage(this.NextPage);
        }
        private void btnPreviousContact_Click(object sender, RoutedEventArgs e)
        {
            // PreviousPage is null only on the investor step, where this button is hidden.
            if (this.PreviousPage != null)
                this.InsertPage(this.PreviousPage);
        }
        private void btnContinueDirect_Click(object sender, RoutedEventArgs e)
        {
            // No validation happens here; the enabled state that InsertPage set on the
            // regional-manager step decides whether this click can occur.
            this.ParentWindow.GoToWizardSelectionPage();
        }
    }
}
