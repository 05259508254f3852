/*
 * Backs the roof steps wizard page, whose essential rows are specialRow followed by the rows in
 * stpRoofSteps. PagePreparation enables specialRow only for product families whose name contains
 * BETA in any letter case. It also hooks the checkbox of the final foil row. Checking that box
 * fills the final foil product's unit count from the two foil input rows while that count is still
 * zero.
 */
namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    #region

    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media.Animation;

    using GarbeVia.BusinessLayer;
    using GarbeVia.PresentationLayer.Components.WizardPages.Related;

    #endregion

    /// <summary>
    ///     Interaction logic for RoofSteps.xaml
    /// </summary>
    public partial class RoofSteps : IWizardPage
    {
        #region Fields

        private Order order;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="RoofSteps" /> class.
        /// </summary>
        public RoofSteps()
        {
            this.InitializeComponent();
        }

        #endregion
        public bool CanContinue
        {
            get
            {
                return true;
            }
        }
        public bool CanReturn
        {
            get
            {
                return true;
            }
        }
        public bool IsFilledProperly()
        {
            return true;
        }

        public void PageRefresh()
        {

        }
        #region Public Properties
        public Order Order
        {
            get
            {
                return order;
            }

            set
            {
                order = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     The page preparation.
        /// </summary>
        public void PagePreparation()
        {
            this.esrFoilFinal.chbIncludeInOrder.Checked += this.chbIncludeInOrder_Checked;
            // ToUpper makes the match case-insensitive, so for example "Beta 2" enables the row.
            this.specialRow.IsEnabled = this.Order.ProductFamily.Name.ToUpper().Contains("BETA");
        }

        private void chbIncludeInOrder_Checked(object sender, RoutedEventArgs e)
        {
            var product = this.Order.GetProductReferenceByCatalogNumber(this.esrFoilFinal.ProductCatalogNumber);
            // A non-zero unit count is kept as it is, so checking the box only supplies a starting
            // value.
            if (product != null && product.UnitCount == 0)
            {
                double foil1value = 0.0, foil2value = 0.0;
                // Parsing uses double.TryParse with the current culture. If either text fails to
                // parse, for example an empty box, nothing is written.
                bool isFoil1Parsed = double.TryParse(this.esrFoil1.tbValue.Text, out foil1value),
                     isFoil2Parsed = double.TryParse(this.esrFoil2.tbValue.Text, out foil2value);
                if (isFoil1Parsed == false || isFoil2Parsed == false) return;
                double foilSum = foil1value + foil2value;
                // For example, 12.5 and 7.5 give 20, which becomes the unit count. A sum of 0 or
                // less leaves the count at 0.
                if (foilSum > 0.0)
                {
                    product.UnitCount = foilSum;
                }
                
            }
        }
        public List<IEssentialRow> EssentialRows
        {
            get
            {
                // specialRow always comes first, even when PagePreparation left it disabled.
                List<IEssentialRow> result = new List<IEssentialRow>(){specialRow};
                result.AddRange(this.stpRoofSteps.Children.OfType<IEssentialRow>());
                return result;
            }
        }
        #endregion
    }
}
