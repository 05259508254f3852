/*
 * Lets the user edit an order's roof preferences. Text boxes and a snow option box are bound
 * two-way to TemporaryOrderReference, and six product combo boxes are filled with localized
 * entries for fixed catalog numbers. Each combo box's selection is copied into the DoesWant flags
 * of the matching price list products. UserControl_Loaded does the setup only once, using
 * FirstLoaded, and restores each selection from the flags already set. Each SelectionChanged
 * handler clears the flag on every product in its list and then sets it on the selected one. The
 * checkbox handlers clear a list or select its first entry, which runs that same handler.
 */
namespace GarbeVia.PresentationLayer.Components.Menus
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using BusinessLayer;
    using BusinessLayer.Model;
    using BusinessLayer.Repositories;
    using BusinessLayer.Services;

    /// <summary>
    /// Interaction logic for SettingsViewPreferences.xaml
    /// </summary>
    public partial class SettingsViewPreferences : UserControl, ISettingsView
    {
        /// <summary>
        /// WPF can raise Loaded more than once, each time the control re-enters the visual tree.
        /// This flag stops the bindings and item lists from being rebuilt, which would discard the
        /// current selections. The Checked handlers also read it to tell setup apart from user
        /// clicks.
        /// </summary>
        bool FirstLoaded = false;

        /// <summary>
        /// The order being edited. Every binding path and selection handler goes through it, so it
        /// must be set before the control first loads.
        /// </summary>
        public Order TemporaryOrderReference
        { get; set; }

        public Settings TemporarySettingsReference
        { get; set; }

        public SettingsViewPreferences()
        {
            // Bindings are not created here but in UserControl_Loaded, so the host can assign
            // TemporaryOrderReference after construction.
            this.InitializeComponent();
        }

        /// <summary>
        /// Introduce binding.
        /// </summary>
        /// <param name="bindingPath">Binding path.</param>
        /// <param name="validator">Validator.</param>
        private Binding IntroduceBinding(string bindingPath, ValidationRule validator)
        {
            // The binding has no Source, so the path is resolved against the control's
            // DataContext.
            var binding = new Binding(bindingPath);

            // A null validator adds no rule, and the binding still works.
            if (validator != null)
            {
                binding.ValidationRules.Add(validator);
            }

            binding.Mode = System.Windows.Data.BindingMode.TwoWay;
            // Writes to the order on every keystroke and validates each one, instead of waiting
            // for the text box to lose focus.
            binding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;

            return binding;
        }

        /// <summary>
        /// Keeps the snow protection group's flags in line with the combo box. With items 9.1 and
        /// 9.2 and 9.2 selected, both flags are set false, then 9.2's flag is set true.
        /// </summary>
        private void cbxSnowProtection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clears the whole group first, so a product selected earlier does not stay wanted
            // after the user picks another.
            foreach (ProductLocalization localization in this.cbxSnowProtection.Items)
            {
                // The product is looked up in the price list by catalog number, and only the first
                // match has its flag changed.
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == localization.Product.CatalogNumber).FirstOrDefault().DoesWant = false;
            }

            // At index -1, for example after an Unchecked handler, the loop above has left every
            // product in the group unwanted.
            if (this.cbxSnowProtection.SelectedIndex > -1)
            {
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == ((ProductLocalization)this.cbxSnowProtection.SelectedItem).Product.CatalogNumber).FirstOrDefault().DoesWant = true;
            }
        }

        /// <summary>
        /// Same clear-then-set scheme for the foil group. Picking 13.4 clears 13.1, 13.3, 13.4 and
        /// 13.6, then sets 13.4.
        /// </summary>
        private void cbxFoil_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (ProductLocalization localization in this.cbxFoil.Items)
            {
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == localization.Product.CatalogNumber).FirstOrDefault().DoesWant = false;
            }

            if (this.cbxFoil.SelectedIndex > -1)
            {
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == ((ProductLocalization)this.cbxFoil.SelectedItem).Product.CatalogNumber).FirstOrDefault().DoesWant = true;
            }
        }

        /// <summary>
        /// Same scheme for the ridge group. chbxDryRidge_Unchecked empties this group by setting
        /// index -1.
        /// </summary>
        private void cbxRidgeProduct_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (ProductLocalization localization in this.cbxRidgeProduct.Items)
            {
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == localization.Product.CatalogNumber).FirstOrDefault().DoesWant = false;
            }

            if (this.cbxRidgeProduct.SelectedIndex > -1)
            {
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == ((ProductLocalization)this.cbxRidgeProduct.SelectedItem).Product.CatalogNumber).FirstOrDefault().DoesWant = true;
            }
        }

        /// <summary>
        /// Same scheme for the air grid group, which is driven by the chbxAirGrid handlers.
        /// </summary>
        private void cbxAirGridType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (ProductLocalization localization in this.cbxAirGridType.Items)
            {
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == localization.Product.CatalogNumber).FirstOrDefault().DoesWant = false;
            }

            if (this.cbxAirGridType.SelectedIndex > -1)
            {
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == ((ProductLocalization)this.cbxAirGridType.SelectedItem).Product.CatalogNumber).FirstOrDefault().DoesWant = true;
            }
        }

        /// <summary>
        /// Same scheme for the bird protection group, which is driven by the chbxBirdProtection
        /// handlers.
        /// </summary>
        private void cbxBirdProtectionStripeProduct_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (ProductLocalization localization in this.cbxBirdProtectionStripeProduct.Items)
            {
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == localization.Product.CatalogNumber).FirstOrDefault().DoesWant = false;
            }

            if (this.cbxBirdProtectionStripeProduct.SelectedIndex > -1)
            {
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == ((ProductLocalization)this.cbxBirdProtectionStripeProduct.SelectedItem).Product.CatalogNumber).FirstOrDefault().DoesWant = true;
            }
        }

        /// <summary>
        /// Same scheme for the gutter group. No checkbox handler here changes its index.
        /// </summary>
        private void cbxGutterProduct_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (ProductLocalization localization in this.cbxGutterProduct.Items)
            {
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == localization.Product.CatalogNumber).FirstOrDefault().DoesWant = false;
            }

            if (this.cbxGutterProduct.SelectedIndex > -1)
            {
                this.TemporaryOrderReference.Pricelist.Products.Where(item => item.CatalogNumber == ((ProductLocalization)this.cbxGutterProduct.SelectedItem).Product.CatalogNumber).FirstOrDefault().DoesWant = true;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // One-time setup. The order matters: bindings first, then item lists, then restored
            // selections, and last the flag.
            if(!FirstLoaded)
            {
                // Only the roof angle has a validation rule; the other bound fields are written as
                // entered.
                tbAngle.SetBinding(TextBox.TextProperty, this.IntroduceBinding("TemporaryOrderReference.RoofAngle", new Validators.RoofAngleValidator()));

                tbReserve.SetBinding(TextBox.TextProperty, this.IntroduceBinding("TemporaryOrderReference.BrickReservePercentage", null));

                // Binds the selected item, not the text, so the order stores the chosen snow
                // scheme object.
                cbxSnowOption.SetBinding(Selector.SelectedItemProperty, this.IntroduceBinding("TemporaryOrderReference.SnowSchemeSelection", null));

                tbFirstDiscountCategory.SetBinding(TextBox.TextProperty, this.IntroduceBinding("TemporaryOrderReference.FirstCategoryProductsDiscount", null));
                tbSecondDiscountCategory.SetBinding(TextBox.TextProperty, this.IntroduceBinding("TemporaryOrderReference.SecondCategoryProductsDiscount", null));
                tbThirdDiscountCategory.SetBinding(TextBox.TextProperty, this.IntroduceBinding("TemporaryOrderReference.ThirdCategoryProductsDiscount", null));

                // One product service is fetched and used for every localization call below.
                IProductService service = ServicesRepository.Current.GetService<IProductService>();

                // Each list is built from the order's product references for fixed catalog
                // numbers, localized in the default interface culture. The list order sets the
                // display order and which entry is index 0, the one the Checked handlers pick.
                this.cbxSnowProtection.ItemsSource = new List<ProductLocalization>()
                                                    { 
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("9.1"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("9.2"),Settings.DefaultSettings.DefaultInterfaceCulture)
                                                    };
                this.cbxFoil.ItemsSource = new List<ProductLocalization>()
                                                    { 
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("13.1"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("13.3"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("13.4"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("13.6"),Settings.DefaultSettings.DefaultInterfaceCulture)
                                                    };
                // In this list, 3.13 is first, so checking dry ridge selects 3.13.
                this.cbxRidgeProduct.ItemsSource = new List<ProductLocalization>()
                                                    { 
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("3.13"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("3.18"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("3.19"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("3.14"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("3.12"),Settings.DefaultSettings.DefaultInterfaceCulture)
                                                    };
                this.cbxAirGridType.ItemsSource = new List<ProductLocalization>()
                                                    { 
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("7.2"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("7.3"),Settings.DefaultSettings.DefaultInterfaceCulture)
                                                    };
                this.cbxBirdProtectionStripeProduct.ItemsSource = new List<ProductLocalization>()
                                                    { 
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("7.6"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("7.7"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("7.5"),Settings.DefaultSettings.DefaultInterfaceCulture)
                                                    };
                this.cbxGutterProduct.ItemsSource = new List<ProductLocalization>()
                                                    { 
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("13.12"),Settings.DefaultSettings.DefaultInterfaceCulture),
                                                      service.GetProductLocalization(this.TemporaryOrderReference.GetProductReferenceByCatalogNumber("13.13"),Settings.DefaultSettings.DefaultInterfaceCulture)
                                                    };


                // Restores each selection from the first product already flagged DoesWant, or no
                // selection if none is flagged. A change raises SelectionChanged, which clears any
                // other flagged product in that group.
                this.cbxSnowProtection.SelectedItem = this.cbxSnowProtection.ItemsSource.OfType<ProductLocalization>().Where(item => item.Product.DoesWant == true).FirstOrDefault();
                this.cbxFoil.SelectedItem = this.cbxFoil.ItemsSource.OfType<ProductLocalization>().Where(item => item.Product.DoesWant == true).FirstOrDefault();
                this.cbxAirGridType.SelectedItem = this.cbxAirGridType.ItemsSource.OfType<ProductLocalization>().Where(item => item.Product.DoesWant == true).FirstOrDefault();
                this.cbxBirdProtectionStripeProduct.SelectedItem = this.cbxBirdProtectionStripeProduct.ItemsSource.OfType<ProductLocalization>().Where(item => item.Product.DoesWant == true).FirstOrDefault();
                this.cbxRidgeProduct.SelectedItem = this.cbxRidgeProduct.ItemsSource.OfType<ProductLocalization>().Where(item => item.Product.DoesWant == true).FirstOrDefault();
                this.cbxGutterProduct.SelectedItem = this.cbxGutterProduct.ItemsSource.OfType<ProductLocalization>().Where(item => item.Product.DoesWant == true).FirstOrDefault();
                // Set only after the selections are restored, so Checked handlers run during setup
                // cannot replace the restored product with index 0.
                this.FirstLoaded = true;
            }
        }

        #region Events

        private void chbxDryRidge_Unchecked(object sender, RoutedEventArgs e)
        {
            // Setting -1 raises SelectionChanged, which marks every ridge product as unwanted.
            this.cbxRidgeProduct.SelectedIndex = -1;
        }

        private void chbxDryRidge_Checked(object sender, RoutedEventArgs e)
        {
            // Before the first load, this code has not filled the list, and the restored selection
            // should decide. After that, checking picks the first ridge product, 3.13.
            if (this.FirstLoaded)
                this.cbxRidgeProduct.SelectedIndex = 0;
        }

        private void chbxAirGrid_Checked(object sender, RoutedEventArgs e)
        {
            // Same guard as for dry ridge. Once loaded, checking selects 7.2, the first air grid
            // type.
            if (this.FirstLoaded)
                this.cbxAirGridType.SelectedIndex = 0;
        }

        private void chbxAirGrid_Unchecked(object sender, RoutedEventArgs e)
        {
            // Clears the selection, so both air grid products become unwanted.
            this.cbxAirGridType.SelectedIndex = -1;
        }

        private void chbxBirdProtection_Checked(object sender, RoutedEventArgs e)
        {
            // Once loaded, checking selects 7.6, the first bird protection product.
            if (this.FirstLoaded)
                this.cbxBirdProtectionStripeProduct.SelectedIndex = 0;
        }

        private void chbxBirdProtection_Unchecked(object sender, RoutedEventArgs e)
        {
            // Clears the selection, so all three bird protection products become unwanted.
            this.cbxBirdProtectionStripeProduct.SelectedIndex = -1;
        }

        #endregion
    }
}
