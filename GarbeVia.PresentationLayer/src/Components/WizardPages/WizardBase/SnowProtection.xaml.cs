/*
 * Wizard page for snow protection. It lets the user include a brick scheme by meters and pieces,
 * pick a placement variant shown as a picture, inspect the snow map through a magnifier and switch
 * a group of catalog products on or off. UserControl_Loaded wires the include check box of
 * asrSnowBar and binds tbMeters and tbPieces two-way to the Order, and IsFilledProperly then
 * checks those values. Unchecking the box or disabling the panel sets both Order values to zero.
 * Order must be set before PagePreparation and Loaded run, because both read it without a null
 * check.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Input;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.PresentationLayer.Validators;
using System.Windows.Controls.Primitives;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    /// <summary>
    /// Logika interakcji dla klasy SnowProtection.xaml
    /// </summary>
    public partial class SnowProtection : UserControl, IWizardPage
    {
        Order order;
        /// <summary>
        /// Saved DoesWant values for catalog numbers 9.1 to 9.4, in that order, so switching snow
        /// protection off and on again restores the earlier choices. They start as false.
        /// </summary>
        readonly List<bool?> lastValues = new List<bool?> { false, false, false, false };

        public SnowProtection()
        {
            InitializeComponent();
            // The magnifier's fill brush renders grdSnowAreas itself, so the ellipse shows a live
            // view of that grid.
            VisualBrush brush = (VisualBrush)magnifierEllipse.Fill;
            brush.Visual = grdSnowAreas;
            ZoomChanged();
        }

        private void ZoomChanged()
        {
            if (magnifierEllipse != null)
            {
                VisualBrush brush = (VisualBrush)magnifierEllipse.Fill;
                Rect viewbox = brush.Viewbox;
                double value;
                // The viewbox size comes from parsing a fixed literal, which gives a 15 by 15
                // area. A smaller viewbox in the same ellipse means stronger magnification.
                if (!double.TryParse("15", out value)) return;
                viewbox.Width = value;
                viewbox.Height = value;
                brush.Viewbox = viewbox;
            }
        }

        private void OnMoveOverSnowAreas(object sender, MouseEventArgs e)
        {
            VisualBrush brush = (VisualBrush)magnifierEllipse.Fill;
            Point position = e.MouseDevice.GetPosition(grdSnowAreas);
            Rect viewbox = brush.Viewbox;

            // The viewbox origin follows the pointer, offset by 1 and 2, with the position
            // measured in grdSnowAreas coordinates. For example, a pointer at (100, 40) gives an
            // origin of (101, 42).
            viewbox.X = position.X + 1;
            viewbox.Y = position.Y + 2;

            brush.Viewbox = viewbox;
        }

        public bool CanContinue
        {
            // Reading CanContinue runs the full validation, so it can show a message box as a side
            // effect.
            get { return IsFilledProperly(); }
        }

        public bool CanReturn { get { return true; } }

        public bool IsFilledProperly()
        {
            // Checks run only when the scheme is included. Meters are checked first, so one
            // failing call shows only one message. A field fails when its validator reports an
            // error or the bound Order value is zero or negative.
            if (asrSnowBar.chbIncludeInOrder.IsChecked == true)
            {
                if (Validation.GetErrors(tbMeters).Count > 0 || Order.BrickSchemeMeters <= 0)
                {
                    MessageBox.Show(FindResource("SnowProtectionValidationErrorMeters").ToString());
                    return false;
                }
                if (Validation.GetErrors(tbPieces).Count > 0 || Order.BrickSchemePieces <= 0)
                {
                    MessageBox.Show(FindResource("SnowProtectionValidationErrorPieces").ToString());
                    return false;
                }
            }
            return true;
        }

        public void PageRefresh()
        {}

        public Order Order
        {
            get { return order; }
            set { order = value; }
        }

        public void PagePreparation()
        {
            imgSnowMap.Source = Order.ImagePathResolver.SnowMapFilePath;
            imgRoofPlacingChart.Source = Order.ImagePathResolver.RoofPlacingChartPath;
            imgSnowMapAgenda.Source = Order.ImagePathResolver.SnowMapAgendaPath;
            imgSnowMapFilePreview.Source = Order.ImagePathResolver.SnowMapFilePreviewPath;

            List<string> variantsList = new List<string>{"A","B", "C","D", "E", "F"};
            cmbVariant.ItemsSource = variantsList;
        }

        public List<IEssentialRow> EssentialRows
        {
            get
            {
                var essentialRows = new List<IEssentialRow>();
                // Only direct children of stpSnowProtections that implement IEssentialRow are
                // returned, and a new list is built on each read.
                foreach (var control in stpSnowProtections.Children)
                {
                    if (control is IEssentialRow)
                        essentialRows.Add((IEssentialRow)control);
                }
                return essentialRows;
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Any value other than B to F, including A or no selection, falls back to the A
            // picture. For example, selecting D loads placementTypeD.png from the Resources folder
            // through this pack prefix. The image is not updated while imgVariant is null.
            string preFix = "pack://application:,,,/Resources/";
            string variantNoValue = "placementTypeA.png";
            if (((string)cmbVariant.SelectedValue) == "B") variantNoValue = "placementTypeB.png";
            if (((string)cmbVariant.SelectedValue) == "C") variantNoValue = "placementTypeC.png";
            if (((string)cmbVariant.SelectedValue) == "D") variantNoValue = "placementTypeD.png";
            if (((string)cmbVariant.SelectedValue) == "E") variantNoValue = "placementTypeE.png";
            if (((string)cmbVariant.SelectedValue) == "F") variantNoValue = "placementTypeF.png";

            if (imgVariant != null) imgVariant.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(preFix + variantNoValue));
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Windows.WizardMapViewer viewer = new Windows.WizardMapViewer();
            // The viewer gets the same Order instance, and ShowDialog blocks until it closes.
            viewer.Order = Order;
            viewer.ShowDialog();
        }

        private void StackPanel_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Disabling the panel clears both scheme values, so a disabled scheme keeps no
            // quantities in the order.
            if (!((bool)e.NewValue))
            {
                Order.BrickSchemeMeters = 0;
                Order.BrickSchemePieces = 0;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Handlers are attached before IsChecked is set below. Setting it to true therefore
            // already runs chbIncludeInOrder_Checked, which enables the panel and focuses
            // tbMeters.
            asrSnowBar.chbIncludeInOrder.Checked += this.chbIncludeInOrder_Checked;
            asrSnowBar.chbIncludeInOrder.Unchecked += this.chbIncludeInOrder_Unchecked;

            if (Order.BrickSchemeMeters != 0 || Order.BrickSchemePieces != 0) asrSnowBar.chbIncludeInOrder.IsChecked = true;
            else
            {
                asrSnowBar.chbIncludeInOrder.IsChecked = false;
                // Setting IsChecked to false when it is already false raises no Unchecked event,
                // so the handler is called directly to zero the values and disable the panel.
                chbIncludeInOrder_Unchecked(asrSnowBar.chbIncludeInOrder, null);
            }

            // With PropertyChanged, every keystroke is pushed into Order. The validator's errors
            // are what IsFilledProperly reads through Validation.GetErrors.
            Binding bm = new Binding("BrickSchemeMeters");
            bm.Source = Order;
            bm.Mode = BindingMode.TwoWay;
            bm.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;

            bm.ValidationRules.Add(new SnowProtectionSchemeTextBoxValidator());
            tbMeters.SetBinding(TextBox.TextProperty, bm);

            Binding bp = new Binding("BrickSchemePieces");
            bp.Source = Order;
            bp.Mode = BindingMode.TwoWay;
            bp.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            bp.ValidationRules.Add(new SnowProtectionSchemeTextBoxValidator());
            tbPieces.SetBinding(TextBox.TextProperty, bp);
        }

        private void chbIncludeInOrder_Unchecked(object sender, RoutedEventArgs e)
        {
            Order.BrickSchemeMeters = 0;
            Order.BrickSchemePieces = 0;
            stpSnow.IsEnabled = false;
        }

        private void chbIncludeInOrder_Checked(object sender, RoutedEventArgs e)
        {
            stpSnow.IsEnabled = true;
            tbMeters.Focus();
        }

        private void rbSnowProtection_Checked(object sender, RoutedEventArgs e)
        {
            if (Order == null) return;

            // When the button is not checked, the current DoesWant values are saved and all four
            // products are set to false. When it is checked again, the saved values, which may be
            // null, are written back.
            if (rbSnowProtection.IsChecked != true)
            {
                lastValues[0] = GetProductDoesWant("9.1");
                lastValues[1] = GetProductDoesWant("9.2");
                lastValues[2] = GetProductDoesWant("9.3");
                lastValues[3] = GetProductDoesWant("9.4");

                SetProductDoesWant(false, "9.1", "9.2", "9.3", "9.4");
            }
            else
            {
                SetProductDoesWant(lastValues[0], "9.1");
                SetProductDoesWant(lastValues[1], "9.2");
                SetProductDoesWant(lastValues[2], "9.3");
                SetProductDoesWant(lastValues[3], "9.4");
            }
        }

        private void SetProductDoesWant(bool? value, params string[] products)
        {
            if (Order == null) return;

            foreach (string product in products)
            {
                Product p = Order.GetProductReferenceByCatalogNumber(product);
                // Catalog numbers with no matching product in the order are skipped.
                if (p == null)
                    continue;
                p.DoesWant = value;
            }
        }

        private bool? GetProductDoesWant(string product)
        {
            // Returns null when there is no Order or no product with that number, which is the
            // same result as a product whose DoesWant is null.
            if (Order == null) return null;

            Product p = Order.GetProductReferenceByCatalogNumber(product);
            if (p == null) return null;

            return p.DoesWant;
        }
    }
}
