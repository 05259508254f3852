/*
 * A wizard page where the user enters an order's roof angle, brick reserve percentage and three
 * category discounts, and picks a product family, category and display category from three
 * cascading lists. The text boxes and lists are bound through the "Order." path on the control
 * itself, so Order must be assigned before PagePreparation runs, and PagePreparation must run
 * before any validation. Changing the family refills the category list, and changing the category
 * refills the display-category list, each time selecting the first entry. A selected display
 * category makes the order resolve its pricelist. CanContinue runs the verbose validation that
 * gates moving forward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Exceptions;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using static GarbeVia.BusinessLayer.Settings;
using GarbeVia.PresentationLayer.Converters;
using GarbeVia.PresentationLayer.Validators;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    public partial class BasicInformation : UserControl, IWizardPage
    {
        #region --- FIELDS ---

        private Order _order;

        #endregion

        #region --- CONSTRUCTORS ---

        public BasicInformation()
        {
            InitializeComponent();

            // Makes the control its own binding source, which is why every binding path starts
            // with "Order.".
            DataContext = this;
        }

        #endregion

        #region --- PROPERTIES ---

        public bool CanContinue
        {
            // Uses the verbose check, so each query can pop up an error message box.
            get { return IsFilledProperly(); }
        }

        public bool CanReturn
        {
            get { return true; }
        }

        public bool IsFilledProperly()
        {
            return IsFilledProperly(true);
        }

        /// <summary>
        /// Returns at the first failure, so at most one message is shown. The angle is checked
        /// before the reserve. HasError covers text the binding rejected, and the value checks
        /// cover what reached Order: an angle of 11 fails, 12 passes, and a reserve of 0 passes.
        /// Before PagePreparation there is no binding expression to query.
        /// </summary>
        public bool IsFilledProperly(bool verbose)
        {
            if (tbAngle.GetBindingExpression(TextBox.TextProperty).HasError || Order.RoofAngle < 12)
            {
                if (verbose) MessageBox.Show(FindResource("BasicInformationErrorAngle").ToString(), FindResource("Error").ToString());
                return false;
            }
            else if (tbReserve.GetBindingExpression(TextBox.TextProperty).HasError || Order.BrickReservePercentage < 0)
            {
                if (verbose) MessageBox.Show(FindResource("BasicInformationErrorReserve").ToString(), FindResource("Error").ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Nothing on this page needs refreshing.
        /// </summary>
        public void PageRefresh()
        {
        }

        #endregion

        #region GarbeVia.BusinessLayer.IWizardPage Members

        public GarbeVia.BusinessLayer.Order Order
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

        /// <summary>
        /// Builds a two-way binding that writes to Order on every keystroke, with an optional
        /// validation rule. The discount fields pass null, so they get none.
        /// </summary>
        Binding IntroduceBinding(string bindingPath, ValidationRule validator)
        {
            var binding = new Binding(bindingPath);
            if (validator != null)
            {
                binding.ValidationRules.Add(validator);
            }
            binding.Mode = BindingMode.TwoWay;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;

            return binding;
            
        }

        public void PagePreparation()
        {
            // Updating on each keystroke keeps Order.RoofAngle current for CanContinue, and
            // RoofAngleValidator feeds the HasError check.
            var tbAngleBinding = new Binding("Order.RoofAngle");
            tbAngleBinding.Mode = BindingMode.TwoWay;
            tbAngleBinding.ValidationRules.Add(new RoofAngleValidator());
            tbAngleBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            tbAngle.SetBinding(TextBox.TextProperty, tbAngleBinding);

            // This binding has no validation rule, so negative values are caught only by the
            // BrickReservePercentage check in IsFilledProperly.
            var tbReserveBinding = new Binding("Order.BrickReservePercentage");
            tbReserveBinding.Mode = BindingMode.TwoWay;
            tbReserveBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            tbReserve.SetBinding(TextBox.TextProperty, tbReserveBinding);

            tbFirstDiscountCategory.SetBinding(TextBox.TextProperty,IntroduceBinding("Order.FirstCategoryProductsDiscount", null));
            tbSecondDiscountCategory.SetBinding(TextBox.TextProperty, IntroduceBinding("Order.SecondCategoryProductsDiscount", null));
            tbThirdDiscountCategory.SetBinding(TextBox.TextProperty, IntroduceBinding("Order.ThirdCategoryProductsDiscount", null));

            IOrderService service = ServicesRepository.Current.GetService<IOrderService>();

            cmbCoverType.ItemsSource = service.GetAllProductFamilies();
            // The order's saved selections are restored before the selection bindings exist.
            // Setting an index fires the cascading SelectionChanged handlers, and their default
            // first-entry picks then cannot overwrite Order. The loop does not break, so if IDs
            // repeat, the last match wins. With no match, the index is left unchanged.
            if (Order.ProductFamily!=null)
            {
                List<ProductFamily> productFamilies = AppContext.Current.DataContext.ProductFamilies.ToList();
                for (int i = 0; i < productFamilies.Count; i++)
                {
                    if (productFamilies[i].ProductFamilyId == Order.ProductFamily.ProductFamilyId)
                        cmbCoverType.SelectedIndex = i;
                }
            }

            // cmbCategory already holds the restored family's categories here, because the family
            // selection above refilled it through cmbCoverType_SelectionChanged.
            if (Order.ProductCategory!=null)
            {
                List<ProductCategory> productCategories = cmbCategory.Items.OfType<ProductCategory>().ToList();
                for (int i = 0; i < productCategories.Count; i++)
                {
                    if (productCategories[i].ProductCategoryId == Order.ProductCategory.ProductCategoryId)
                        cmbCategory.SelectedIndex = i;
                }
            }

            if (Order.ProductDisplayCategory != null)
            {
                // The list holds localization items, so each is mapped back to its display
                // category to compare IDs. Select keeps the order, so the positions still match
                // the list's indexes.
                List<ProductDisplayCategory> productDisplayCategories = cmbDisplayCategory.Items.OfType<ProductDisplayCategoriesLocalization>().Select(item => item.ProductDisplayCategory).ToList();
                for (int i = 0; i < productDisplayCategories.Count; i++)
                {
                    if (productDisplayCategories[i].DisplayCategoryId == Order.ProductDisplayCategory.DisplayCategoryId) cmbDisplayCategory.SelectedIndex = i;
                }
            }

            var cmbCoverTypeBinding = new Binding();
            cmbCoverTypeBinding.Mode = BindingMode.TwoWay;
            cmbCoverTypeBinding.Path = new System.Windows.PropertyPath("Order.ProductFamily");
            cmbCoverTypeBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            cmbCoverType.SetBinding(Selector.SelectedItemProperty, cmbCoverTypeBinding);

            var cmbCategoryBinding = new Binding();
            cmbCategoryBinding.Mode = BindingMode.TwoWay;
            cmbCategoryBinding.Path = new System.Windows.PropertyPath("Order.ProductCategory");
            cmbCategoryBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            cmbCategory.SetBinding(Selector.SelectedItemProperty, cmbCategoryBinding);

            var cmbDisplayCategoryBinding = new Binding();
            cmbDisplayCategoryBinding.Mode = BindingMode.TwoWay;
            // Converts between the Order's display category and the localization item shown in the
            // list, using the Order's interface culture, which the list is built for.
            cmbDisplayCategoryBinding.Converter = new ProductDisplayCategoryToProductDisplayCategoriesLocalizationConverter();
            cmbDisplayCategoryBinding.ConverterParameter = Order.InterfaceCulture;
            cmbDisplayCategoryBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            cmbDisplayCategoryBinding.Path = new System.Windows.PropertyPath("Order.ProductDisplayCategory");
            cmbDisplayCategory.SetBinding(Selector.SelectedItemProperty, cmbDisplayCategoryBinding);

            // Now that the bindings are attached, these defaults are written into Order. For a new
            // order, index 0 sets ProductFamily to the first family, and the cascade then picks
            // the first category and display category.
            if (cmbCoverType.Items.Count > 0 && Order.ProductFamily == null)
                cmbCoverType.SelectedIndex = 0;
            if (cmbDisplayCategory.Items.Count > 0 && Order.ProductDisplayCategory == null)
                cmbDisplayCategory.SelectedIndex = 0;
            // Only the false case is set here.
            if (!Order.RafterLengthOverFiveMeters)
                rbRafterLengthTo5.IsChecked = true;
        }

        /// <summary>
        /// Returns a new empty list on each read, so this page adds no essential rows.
        /// </summary>
        public List<GarbeVia.BusinessLayer.IEssentialRow> EssentialRows
        {
            get { return new List<GarbeVia.BusinessLayer.IEssentialRow>(); }
        }

        private void cmbCoverType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Replaces the category list with the chosen family's categories. Selecting the first
            // one in turn refills the display-category list.
            var productCategories = ((ProductFamily)cmbCoverType.SelectedItem).ProductCategories.ToList();
            cmbCategory.ItemsSource = productCategories;
            cmbCategory.SelectedIndex = 0;
            
        }

        private void cmbCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cmbCategory.SelectedItem != null)
            {
                var productDisplayCategories = ((ProductCategory)cmbCategory.SelectedItem).ProductDisplayCategories.ToList();
                // For each display category, takes its localization whose culture name matches the
                // order's interface culture. First() throws if any display category lacks one for
                // that culture.
                var pdcList =
                    productDisplayCategories.Select(
                        item =>
                        item.ProductDisplayCategoriesLocalizations.Where(
                            item2 => item2.LocalizationCulture.Name == Order.InterfaceCulture.Name).First()).ToList();
                cmbDisplayCategory.ItemsSource = pdcList;
                cmbDisplayCategory.SelectedIndex = 0;
            }
        }

        private void cmbDisplayCategory_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Index -1 means nothing is selected, for example while a list is being replaced, so
            // no pricelist is resolved then.
            if (cmbDisplayCategory.SelectedIndex > -1)
            {
                Order.ResolvePricelistAfterDisplayFamilyChanged();
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts the cursor in the roof angle box when the page loads.
            tbAngle.Focus();
        }

        private void btnContinueDirect_Click(object sender, RoutedEventArgs e)
        {
            // Searches up the element tree for the hosting Wizard. If the page is not inside one,
            // the click does nothing.
            Wizard wizard = UIHelper.TryFindParent<Wizard>(this);
            if (wizard != null) wizard.GoToWizardSelectionPage();
        }
        #endregion
    }
}
