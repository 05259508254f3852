/*
 * A wizard page where the user picks the order type with four radio buttons. PagePreparation
 * copies the order's current type into the buttons, and CanContinue does the reverse: it writes
 * the checked button's type back to the order, asks the wizard to resolve its type, and always
 * returns true. Order and Wizard must be set before either method is called, since both use them
 * without null checks. The button handler looks up an enclosing Wizard and jumps to the basic
 * information page.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Windows;
using System.Windows.Interactivity;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    /// <summary>
    /// Interaction logic for WizardTypeSelection.xaml
    /// </summary>
    public partial class WizardTypeSelection : System.Windows.Controls.UserControl, IWizardPage
    {
        private Wizard _wizard;
        private Order _order;

        public WizardTypeSelection()
        {
            InitializeComponent();
        }

        #region IWizardPage Members

        public Wizard Wizard
        {
            get
            {
                return _wizard;
            }
            set
            {
                _wizard = value;
            }
        }

        public bool CanContinue
        {
            get
            {
                // Reading CanContinue has side effects: each read writes the selection into Order.
                // If no button is checked, OrderType keeps its previous value; if several were,
                // the last matching check wins.
                if (rbShapes.IsChecked.GetValueOrDefault(false))
                    Order.OrderType = OrderTypes.SpecifyingSurfacesAndEdgesOrder;

                if (rbSimplified.IsChecked.GetValueOrDefault(false))
                    Order.OrderType = OrderTypes.SimplifiedOrder;

                if (rbDirect.IsChecked.GetValueOrDefault(false))
                    Order.OrderType = OrderTypes.DirectOrder;

                if (rbEdges.IsChecked.GetValueOrDefault(false))
                    Order.OrderType = OrderTypes.EdgeOrder;

                // Runs after OrderType is assigned so the wizard resolves against the newly chosen
                // type.
                Wizard.ResolveWizardType();
                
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
        { }

        public void PagePreparation()
        {
            
            // If OrderType matches none of the four types, this method checks no button.
            if (Order.OrderType == OrderTypes.DirectOrder)
                rbDirect.IsChecked = true;

            if (Order.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
                rbShapes.IsChecked = true;

            if (Order.OrderType == OrderTypes.SimplifiedOrder)
                rbSimplified.IsChecked = true;

            if (Order.OrderType == OrderTypes.EdgeOrder)
                rbEdges.IsChecked = true;
        }

        public Order Order
        {
            get
            {
                return _order;
            }
            set
            {
                _order = value;
            }
        }

        public
            System.Collections.Generic.List<IEssentialRow>
            EssentialRows
        {
            get
            {
                // Returns a new empty list on every read, so this page contributes no essential
                // rows.
                return new List<IEssentialRow>();
            }
        }

        #endregion

        private void btnBasicInfo_Click(object sender, RoutedEventArgs e)
        {
            var wizard = UIHelper.TryFindParent<Wizard>(this);

            // If no enclosing Wizard is found, the click does nothing.
            if (wizard != null)
                wizard.GoToBasicInformationPage();
        }
    }
}
