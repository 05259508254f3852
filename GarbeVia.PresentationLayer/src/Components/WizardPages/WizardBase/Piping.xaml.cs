/*
 * Backs a wizard page that gathers rows from three stack panels (lightning protection, piping and
 * valley) and keeps the valley choice in step with the order. Navigation and validation are never
 * blocked, because CanContinue, CanReturn and IsFilledProperly all return true. PagePreparation
 * reads the order to set the valley radio button. Turning the valley panel on or off writes
 * DoesWant flags back into the order. Order must be assigned before either path runs, because both
 * read it without a check.
 */
namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    #region

    using System.Collections.Generic;

    using GarbeVia.BusinessLayer;

    #endregion

    /// <summary>
    ///     Interaction logic for Piping.xaml
    /// </summary>
    public partial class Piping : IWizardPage
    {
        #region Fields

        private Order order;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="Piping" /> class.
        /// </summary>
        public Piping()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Public Properties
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

        public List<IEssentialRow> EssentialRows
        {
            get
            {
                var list = new List<IEssentialRow>();

                // Rows are collected panel by panel: lightning protection first, then piping, then
                // valley. Children that are not IEssentialRow are skipped.
                foreach (var child in this.stpLightningProtection.Children)
                {
                    if (child is IEssentialRow)
                    {
                        list.Add(child as IEssentialRow);
                    }
                }

                foreach (var child in this.stpPiping.Children)
                {
                    if (child is IEssentialRow)
                    {
                        list.Add(child as IEssentialRow);
                    }
                }

                foreach (var child in this.stpValley.Children)
                {
                    if (child is IEssentialRow)
                    {
                        list.Add(child as IEssentialRow);
                    }
                }

                return list;
            }
        }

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
        public bool IsFilledProperly()
        {
            return true;
        }
        /// <summary>
        ///     The page refresh.
        /// </summary>
        public void PageRefresh()
        {
        }

        /// <summary>
        ///     The page preparation.
        /// </summary>
        public void PagePreparation()
        {
            // A null DoesWant counts as false, so the valley option is checked when any of 4.1,
            // 4.2 or 4.4 is explicitly wanted. For example, null, false and true give checked.
            this.rbValley.IsChecked = Order.GetProductReferenceByCatalogNumber("4.1").DoesWant.GetValueOrDefault() ||
                                      Order.GetProductReferenceByCatalogNumber("4.2").DoesWant.GetValueOrDefault() ||
                                      Order.GetProductReferenceByCatalogNumber("4.4").DoesWant.GetValueOrDefault();
        }

        #endregion

        private void stpValley_IsEnabledChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // Outside a hosting Wizard window the change is ignored and the order stays untouched.
            var window = UIHelper.TryFindParent<PresentationLayer.Windows.Wizard>(this);
            if (window == null)
                return;
            // While a wizard whose order came from a file is still loading, enabled-state changes
            // leave the DoesWant flags as they were read.
            if (!window.IsLoaded && window.IsOrderLoadedFromFile)
                return;
            // Enabling marks only 4.2 as wanted, but disabling clears DoesWant for every row in
            // the valley panel, whatever its catalog number.
            if ((bool)e.NewValue)
            {
                Order.SetDoesWantForProductByCatalogNumber("4.2", true);
            }
            else
            {
                foreach (var child in this.stpValley.Children)
                {
                    if (child is IEssentialRow)
                    {
                        Order.SetDoesWantForProductByCatalogNumber(((IEssentialRow)child).ProductCatalogNumber, false);
                    }
                }
            }
        }
    }
}
