/*
 * Wizard page whose only work is passing the Order to its embedded Component during
 * PagePreparation. Every check returns true and it has no essential rows, so it never blocks
 * navigation.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    public partial class SurfaceEditing : UserControl, IWizardPage
    {
        Order order;

        public SurfaceEditing()
        {
            InitializeComponent();
        }

        public bool CanContinue { get { return true; } }

        public bool CanReturn { get { return true; } }

        public bool IsFilledProperly()
        {
            return true;
        }

        public void PageRefresh() { }

        public Order Order
        {
            get { return order; }
            set { order = value; }
        }

        public void PagePreparation()
        {
            this.Component.Order = Order;
        }

        public List<IEssentialRow> EssentialRows
        {
            // A new empty list is returned on each read.
            get { return new List<IEssentialRow>(); }
        }
    }
}
