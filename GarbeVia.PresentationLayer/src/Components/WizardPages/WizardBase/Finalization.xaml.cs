/*
 * Fills the finalization page's text fields with the order number, product, building, investor,
 * regional manager, sponsor and current user details, taken from Order and from services.
 * PageRefresh only reads Order and writes nothing back, and Order must be set before it runs.
 */
namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    using System.Collections.Generic;
    using System.Linq;

    using GarbeVia.BusinessLayer;
    using GarbeVia.BusinessLayer.Repositories;
    using GarbeVia.BusinessLayer.Services;

    using AppContext = GarbeVia.BusinessLayer.AppContext;

    /// <summary>
    /// Interaction logic for Finalization.xaml
    /// </summary>
    public partial class Finalization : IWizardPage
    {
        #region Constructor

        public Finalization()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The page never blocks navigation and always reports itself filled properly.
        /// </summary>
        public bool CanContinue
        {
            get { return true; }
        }

        public bool CanReturn
        {
            get { return true; }
        }

        public bool IsFilledProperly()
        {
            return true;
        }

        #endregion Properties

        public void PageRefresh()
        {
            this.tbOrderNumber.Text = Order.OrderNumber;
            this.tbProductFamily.Text = Order.ProductFamily.Name;
            this.tbProductCategory.Text = Order.ProductCategory.Name;
            // Takes the display category name in the order's interface culture. First throws if no
            // localization has that culture id.
            this.tbProductDisplayCategory.Text =
                Order.ProductDisplayCategory.ProductDisplayCategoriesLocalizations.Where(
                    localization => localization.LocalizationCulture.CultureId == Order.InterfaceCulture.CultureId).First
                    ().CategoryName;
            // The building type name is localized using the default settings' interface culture,
            // not the order's culture, and is then joined to the building location with " - ".
            this.tblBuildingInformation.Text =
                ServicesRepository.Current.GetService<IOrderService>().GetBuildingTypeLocalization(
                    Settings.GetDefaultSettings().DefaultInterfaceCulture, Order.BuildingType).BuildingTypeName
                + " - " + Order.BuildingLocation;
            this.tblInvestorEmail.Text = Order.Investor.Email;
            this.tblInvestorInformation.Text = Order.Investor.Name;
            this.tblInvestorPhoneNumber.Text = Order.Investor.PhoneNumber;
            // When UseCustomRegionalManager is set, the email and phone come from the order's
            // custom fields; otherwise they come from BetaRegionalManager. The name line is the
            // FinalizationRegion resource followed by the region's BetaIdNumber.
            this.tbManagerEmail.Text = Order.UseCustomRegionalManager
                                           ? Order.CustomRegionalManagerEmail
                                           : Order.BetaRegionalManager.Email;
            this.tbManagerName.Text = string.Format("{0} {1}", this.FindResource("FinalizationRegion"), Order.BetaRegion.BetaIdNumber);
            this.tbManagerPhone.Text = Order.UseCustomRegionalManager
                                           ? Order.CustomRegionalManagerPhone
                                           : Order.BetaRegionalManager.PhoneNumber;
            this.tblSponsorPhone.Text = Order.Sponsor.PhoneNumber;
            this.tblSponsorEmail.Text = Order.Sponsor.Email;
            this.tblSponsorName.Text = Order.Sponsor.Name;
 
            // When there is no current user, tblUser is left unchanged and keeps whatever text it
            // already had.
            if (AppContext.Current.User != null)
                this.tblUser.Text = AppContext.Current.User.Name + " " + AppContext.Current.User.Surname;
        }

        public void PagePreparation()
        {

        }       
       
        public Order Order
        {
            get;
            set;
        }       

        /// <summary>
        /// Returns a new empty list on each read.
        /// </summary>
        public List<IEssentialRow> EssentialRows
        {
            get { return new List<IEssentialRow>(); }
        }
    }
}
