/*
 * Investor contact page that allows continuing only after a name and a phone number are entered.
 * After each text change it asks its parent Contacts page to refresh the wizard buttons, which
 * happens only when ParentWindow has been assigned.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardContacts
{
    /// <summary>
    /// Logika interakcji dla klasy InvestorPage.xaml
    /// </summary>
    public partial class InvestorPage : UserControl, IContactPage
    {

        WizardBase.Contacts parentWindow;
        Order order;

        public InvestorPage()
        {
            InitializeComponent();
            // The control is its own data context, so its XAML bindings resolve against its own
            // properties.
            DataContext = this; ;
        }

        public bool CanContinue
        {
            get
            {
                // Whitespace-only text counts as filled, because only null or empty text is
                // rejected.
                if (String.IsNullOrEmpty(tbName.Text)) return false;
                if (String.IsNullOrEmpty(tbPhone.Text)) return false;
                return true;
            }
        }

        public WizardBase.Contacts ParentWindow
        {
            get { return parentWindow; }
            set { parentWindow=value;}
        }

        public Order Order
        {
            get { return order; }
            set { order = value; }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            tbName.Focus();
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (ParentWindow != null)
            {
                ParentWindow.WizardButtonRefresh();
            }
        }
    }
}
