/*
 * Keeps the order's product choices in step with this wizard page's controls. When the air-bar or
 * bird-bar panel becomes enabled, or its radio button is checked, the product with the matching
 * catalog number is marked as wanted. When a panel is disabled, every product of its rows is
 * unmarked. Each handler first finds the enclosing Wizard and does nothing while a wizard whose
 * order was loaded from file has not finished loading. EssentialRows gathers the row controls of
 * three panels for the wizard.
 */
using System.Collections.Generic;
using System.Windows;
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    public partial class DripEdge : System.Windows.Controls.UserControl, IWizardPage
    {
        public DripEdge()
        {
            InitializeComponent();
        }

        #region IWizardPage Members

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

        public void PageRefresh()
        {
            
        }

        #endregion

        #region Miscellaneous

        /// <summary>
        /// Enabling marks only the single catalog number "7.2", while disabling clears every row in
        /// the panel. Every child of stpAirBars must implement IEssentialRow, or the cast in the
        /// foreach throws.
        /// </summary>
        private void stpAirBars_IsEnabledChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            Wizard w = UIHelper.TryFindParent<Wizard>(this);
            if (w == null) return;
            // Changes raised before a file-loaded wizard finishes loading leave the order
            // untouched.
            if (!w.IsLoaded && w.IsOrderLoadedFromFile) return;

            if ((bool)e.NewValue)
            {
                Order.SetDoesWantForProductByCatalogNumber("7.2", true);
            }
            else
            {
                foreach (BusinessLayer.IEssentialRow r in this.stpAirBars.Children)
                {
                    Order.SetDoesWantForProductByCatalogNumber(r.ProductCatalogNumber, false);
                }
            }
        }

        /// <summary>
        /// Mirrors the air-bar handler for stpBirdBars and catalog number "7.6".
        /// </summary>
        private void stpBirdBars_IsEnabledChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            Wizard w = UIHelper.TryFindParent<Wizard>(this);
            if (w == null) return;
            if (!w.IsLoaded && w.IsOrderLoadedFromFile) return;

            if ((bool)e.NewValue)
            {
                Order.SetDoesWantForProductByCatalogNumber("7.6", true);
            }
            else
            {
                foreach (BusinessLayer.IEssentialRow r in this.stpBirdBars.Children)
                {
                    Order.SetDoesWantForProductByCatalogNumber(r.ProductCatalogNumber, false);
                }
            }
        }

        /// <summary>
        /// Only sets DoesWant to true; nothing here clears it when the button is unchecked.
        /// </summary>
        private void rbAirBar_Checked(object sender, RoutedEventArgs e)
        {
            Wizard w = UIHelper.TryFindParent<Wizard>(this);
            if (w == null) return;
            if (!w.IsLoaded && w.IsOrderLoadedFromFile) return;

            Order.GetProductReferenceByCatalogNumber("7.2").DoesWant = true;
        }

        private void rbBirdProtection_Checked(object sender, RoutedEventArgs e)
        {
            Wizard w = UIHelper.TryFindParent<Wizard>(this);
            if (w == null) return;
            if (!w.IsLoaded && w.IsOrderLoadedFromFile) return;

            Order.GetProductReferenceByCatalogNumber("7.6").DoesWant = true;
        }

        #endregion


        /// <summary>
        /// Must be assigned before any handler gets past its guards, since the handlers call into
        /// it directly.
        /// </summary>
        public Order Order
        {
            get;
            set;
        }


        public void PagePreparation()
        {
            
        }


        /// <summary>
        /// Builds a fresh list on each read, in panel order: air bars, bird bars, then gutter
        /// material. Children that are not IEssentialRow are skipped.
        /// </summary>
        public List<BusinessLayer.IEssentialRow> EssentialRows
        {
            get
            {
                List<BusinessLayer.IEssentialRow> list = new List<BusinessLayer.IEssentialRow>();
                foreach (object er in this.stpAirBars.Children)
                {
                    if (er is BusinessLayer.IEssentialRow) list.Add((BusinessLayer.IEssentialRow)er);
                }
                foreach (object er in this.stpBirdBars.Children)
                {
                    if (er is BusinessLayer.IEssentialRow) list.Add((BusinessLayer.IEssentialRow)er);
                }
                foreach (object er in this.stpGutterMaterial.Children)
                {
                    if (er is BusinessLayer.IEssentialRow) list.Add((BusinessLayer.IEssentialRow)er);
                }

                return list;
            }
        }
    }
}
