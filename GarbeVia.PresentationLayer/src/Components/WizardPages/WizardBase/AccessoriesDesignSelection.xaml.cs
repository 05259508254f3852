using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    /// <summary>
    /// Wizard page 4: the decorative ridge pieces, whose quantities the calculation takes as
    /// entered. Lion and wind end pieces (3.3, 3.4) replace plain end pieces (3.2), ridge seals
    /// (3.15-3.17, 3.22, 3.23) and ornaments (3.20, 3.21, 3.25) are counted as given.
    /// </summary>
    public partial class AccessoriesDesignSelection : UserControl, IWizardPage
    {
        Order order;

        public AccessoriesDesignSelection()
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

        /// <summary>
        /// Nothing to prepare: each row takes its product from the order the wizard hands it.
        /// </summary>
        public void PagePreparation()
        {
        }

        public List<IEssentialRow> EssentialRows
        {
            get
            {
                var essentialRows = new List<IEssentialRow>();

                essentialRows.AddRange(stpRidgeEnds.Children.OfType<IEssentialRow>());
                essentialRows.AddRange(stpRidgeSeals.Children.OfType<IEssentialRow>());
                essentialRows.AddRange(stpOrnaments.Children.OfType<IEssentialRow>());

                return essentialRows;
            }
        }
    }
}
