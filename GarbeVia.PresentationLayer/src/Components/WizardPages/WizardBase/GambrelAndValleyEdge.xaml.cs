/*
 * Wizard page that preselects one of three edge-type radio buttons from products already wanted in
 * the order, and returns the rows of three stack panels as the page's essential rows. Order must
 * be assigned before PagePreparation, which reads catalog products from it. The validation and
 * navigation checks always pass.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.PresentationLayer.Validators;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    public partial class GambrelAndValleyEdge : UserControl, IWizardPage
    {
        Order order;

        public GambrelAndValleyEdge()
        {
            InitializeComponent();
        }

        public bool CanContinue
        {
            get { return true; }
        }

        public bool CanReturn { get { return true; } }

        public bool IsFilledProperly()
        {
            return true;
        }

        public void PageRefresh()
        {
        }

        public Order Order
        {
            get { return order; }
            set { order = value; }
        }

        public void PagePreparation()
        {
            // Each list groups the catalog numbers whose selection implies one radio button. A
            // group with any product whose DoesWant is true checks that button. For example, if
            // only 6.4 is wanted, only rbGambrelEdge is set.
            var discriminantGambrel = new List<Product>
                {
                    Order.GetProductReferenceByCatalogNumber("6.1"),
                    Order.GetProductReferenceByCatalogNumber("6.3"),
                    Order.GetProductReferenceByCatalogNumber("6.4")
                };
            var discriminantValley = new List<Product>
                {
                    Order.GetProductReferenceByCatalogNumber("6.5"),
                    Order.GetProductReferenceByCatalogNumber("6.7"),
                    Order.GetProductReferenceByCatalogNumber("6.8")
                };
            var discriminantArea = new List<Product>
                {
                    Order.GetProductReferenceByCatalogNumber("5.3"),
                    Order.GetProductReferenceByCatalogNumber("5.4")
                };


            // Buttons are only checked here and never cleared, so a group with nothing wanted
            // keeps the button's existing state.
            if (discriminantGambrel.Any(item => item.DoesWant == true)) rbGambrelEdge.IsChecked = true;
            if (discriminantValley.Any(item => item.DoesWant == true)) rbValleyEdge.IsChecked = true;
            if (discriminantArea.Any(item => item.DoesWant == true)) rbAreaEdge.IsChecked = true;
        }

        public List<IEssentialRow> EssentialRows
        {
            get
            {
                // A new list is built on each read, in the fixed order gambrels, valleys, areas.
                // Panel children that are not IEssentialRow are skipped.
                var essenialRows = new List<IEssentialRow>();

                essenialRows.AddRange(stpGambrels.Children.OfType<IEssentialRow>());
                essenialRows.AddRange(stpValleys.Children.OfType<IEssentialRow>());
                essenialRows.AddRange(stpAreas.Children.OfType<IEssentialRow>());

                return essenialRows;
            }
        }
    }
}
