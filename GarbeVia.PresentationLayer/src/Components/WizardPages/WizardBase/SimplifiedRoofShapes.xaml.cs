/*
 * Lets the user pick a roof from two combo boxes (a family, then a variant within it), shows a
 * pictogram for the pick, and hands the chosen RoofBase to the shared Order. PagePreparation fills
 * cbxClass with five families, each carrying its own list of label/roof-instance pairs, and
 * selects the first entries. cbxShape_SelectionChanged turns the selected roof into the pictogram
 * and the Shape value, then raises PropertyChanged for "Shape". On load, a stored roof with
 * nonzero area moves both combos back to the matching indices. Reading CanContinue is the point
 * where Shape is written into Order.Roof.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    using BusinessLayer;
    using Windows;
    using GarbeVia.BusinessLayer.Roofs;
    using System.ComponentModel;
    using System.Windows.Markup;

    /// <summary>
    /// Interaction logic for SimplifiedRoofShapes.xaml
    /// </summary>
    public partial class SimplifiedRoofShapes : UserControl, IWizardPage, INotifyPropertyChanged
    {
        #region properties

        /// <summary>
        /// Backing field for Order; the property fills it with a new Order on first read if nothing
        /// was assigned.
        /// </summary>
        private BusinessLayer.Order order;

        /// <summary>
        /// Subscriber list for PropertyChanged, replaced atomically by the event accessors rather
        /// than under a lock.
        /// </summary>
        private PropertyChangedEventHandler propertyChanged;

        #endregion

        public SimplifiedRoofShapes()
        {
            InitializeComponent();
        }

        #region IWizardPage Members

        public bool CanContinue
        {
            get
            {
                // This getter has a side effect: each read copies the current Shape into
                // Order.Roof, so asking whether the page can continue also commits the selection;
                // it never blocks moving on.
                Order.Roof = Shape;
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

        #endregion

        #region IWizardPage Members

        /// <summary>
        /// Always passes; the page has no required input to validate.
        /// </summary>
        public bool IsFilledProperly()
        {
            return true;
        }

        public BusinessLayer.Order Order
        {
            get
            {
                // Never returns null: without an assigned order the page works on its own new
                // Order until a caller sets one.
                return order ?? (order = new Order ());
            }
            set
            {
                order = value;
            }
        }


        public void PageRefresh()
        {
            first.DoFocus();
        }

        public void PagePreparation()
        {
            // The three labels are reused by every family, so within any family's list index 0, 1
            // and 2 mean rectangular, L and T; Pultova stops at L and Stanova has only the
            // rectangular entry, which SelectCBoxes relies on.
            string classic = this.GetLiteral("SimplifiedWizardRectangularShape");
            string L = this.GetLiteral("SimplifiedWizardLShape");
            string T = this.GetLiteral("SimplifiedWizardTShape");

            // Each item pairs a family label with its own list of label/roof pairs; each call
            // creates fresh roof instances, distinct from any roof already stored on the order.
            cbxClass.Items.Add(new KeyValuePair<string, List<KeyValuePair<string, RoofBase>>>(this.GetLiteral("SimplifiedWizardSedlovaRoofType"),
                new List<KeyValuePair<string, RoofBase>>
                        {
                            new KeyValuePair<string, RoofBase>(classic, new SedlovaClassicRoofShape()),
                            new KeyValuePair<string, RoofBase>(L, new SedlovaLRoofShape()),
                            new KeyValuePair<string, RoofBase>(T, new SedlovaTRoofShape())
                        }));

            cbxClass.Items.Add(new KeyValuePair<string, List<KeyValuePair<string, RoofBase>>>(this.GetLiteral("SimplifiedWizardValbovaRoofType"),
                new List<KeyValuePair<string, RoofBase>>
                        {
                            new KeyValuePair<string, RoofBase>(classic, new ValbovaClassicRoofShape()),
                            new KeyValuePair<string, RoofBase>(L, new ValbovaLRoofShape()),
                            new KeyValuePair<string, RoofBase>(T, new ValbovaTRoofShape())
                        }));

            cbxClass.Items.Add(new KeyValuePair<string, List<KeyValuePair<string, RoofBase>>>(this.GetLiteral("SimplifiedWizardPolovalbovaRoofType"),
                new List<KeyValuePair<string, RoofBase>>
                        {
                            new KeyValuePair<string, RoofBase>(classic, new PolovalbovaClassicRoofShape()),
                            new KeyValuePair<string, RoofBase>(L, new PolovalbovaLRoofShape()),
                            new KeyValuePair<string, RoofBase>(T, new PolovalbovaTRoofShape())
                        }));

            cbxClass.Items.Add(new KeyValuePair<string, List<KeyValuePair<string, RoofBase>>>(this.GetLiteral("SimplifiedWizardPultovaRoofType"),
                new List<KeyValuePair<string, RoofBase>>
                        {
                            new KeyValuePair<string, RoofBase>(classic, new PultovaClassicRoofShape()),
                            new KeyValuePair<string, RoofBase>(L, new PultovaLRoofShape())
                        }));

            cbxClass.Items.Add(new KeyValuePair<string, List<KeyValuePair<string, RoofBase>>>(this.GetLiteral("SimplifiedWizardStanovaRoofType"),
                new List<KeyValuePair<string, RoofBase>>
                        {
                            new KeyValuePair<string, RoofBase>(classic, new StanovaClassicRoofShape())
                        }));

            // Defaults to the first family and its first variant before any stored roof is
            // considered.
            cbxClass.SelectedIndex = 0;
            cbxShape.SelectedIndex = 0;

            // A roof already on the order is put into Shape, but the combos are not moved to match
            // it here.
            if (Order.Roof != null)
            {
                Shape = Order.Roof;
            }
            // Calling the handler directly refreshes the pictogram and notifies listeners; it also
            // sets Shape to cbxShape's selected value, which replaces the stored roof assigned
            // just above.
            cbxShape_SelectionChanged(cbxShape, null);
        }

        #endregion

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Compare-and-swap loop: build the combined delegate from a snapshot and publish
                // it only if the field still holds that snapshot; otherwise retry with the value
                // CompareExchange returned, so concurrent subscribes are not lost.
                PropertyChangedEventHandler handler = propertyChanged;
                PropertyChangedEventHandler originalHandler;

                do
                {
                    originalHandler = handler;
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Combine(originalHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(
                        ref this.propertyChanged, newHandler, originalHandler);
                } while (handler != originalHandler);
            }
            remove
            {
                PropertyChangedEventHandler handler = propertyChanged;
                PropertyChangedEventHandler originalHandler;

                do
                {
                    originalHandler = handler;
                    // Same loop for unsubscribing; Delegate.Remove yields null once the last
                    // handler is removed, which leaves the event empty.
                    PropertyChangedEventHandler newHandler = (PropertyChangedEventHandler)Delegate.Remove(originalHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(
                        ref this.propertyChanged, newHandler, originalHandler);
                } while (handler != originalHandler);
            }
        }

        /// <summary>
        /// The Shape setter raises nothing, so any code that changes Shape must call this
        /// afterwards; it does nothing when there are no subscribers.
        /// </summary>
        private void NotifyShapeChanged()
        {
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs("Shape"));
            }
        }

        #region Shape

        private RoofBase shape;

        public RoofBase Shape
        {
            get
            {
                return shape;
            }
            set
            {
                shape = value;   
            }
        }


        #endregion

        #endregion

        #region EssentialRows
        /// <summary>
        /// A new empty list on every read: this page contributes no essential rows.
        /// </summary>
        public List<IEssentialRow> EssentialRows
        {
            get
            {
                return new List<IEssentialRow>();
            }
        }
        #endregion

        #region EventHandlers

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Only a stored roof whose CalculateArea is nonzero drives the combos; a zero-area
            // roof leaves the default selection.
            if (Order.Roof != null)
            {
                if (Order.Roof.CalculateArea() != 0)
                    SelectCBoxes();
            }
            // Raised in every case so listeners read the current Shape once the control is shown.
            NotifyShapeChanged();
        }

        private void cbxShape_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The "as" cast gives null when nothing is selected; SelectContent then returns null,
            // clearing the pictogram, and Shape becomes null.
            contentPresenter.Content = SelectContent(this.cbxShape.SelectedValue as RoofBase);
            Shape = this.cbxShape.SelectedValue as RoofBase;
            NotifyShapeChanged();
        }

        private object SelectContent(RoofBase selectedItem)
        {
            // The two hint blocks are shown only for the two Pultova variants and are collapsed
            // for everything else, including null.
            if (selectedItem is PultovaClassicRoofShape)
            {
                tblClassic.Visibility = Visibility.Visible;
            }
            else
                tblClassic.Visibility = Visibility.Collapsed;

            if (selectedItem is PultovaLRoofShape)
            {
                tblL.Visibility = Visibility.Visible;
            }
            else
                tblL.Visibility = Visibility.Collapsed;

            // The theme dictionary is loaded again on every call; the chain below looks up one
            // pictogram key per roof type.
            var resourceDictionary = new ResourceDictionary { Source = new Uri("pack://application:,,,/Themes/Generic.xaml") };

            // "is" also matches derived types, so if one roof class derived from another listed
            // here, the earlier branch would win; keep more specific types first.
            if (selectedItem is SedlovaClassicRoofShape)
                return resourceDictionary["SedlovaClassicRoofPictogram"];
            else if (selectedItem is SedlovaLRoofShape)
                return resourceDictionary["SedlovaLRoofPictogram"];
            else if (selectedItem is SedlovaTRoofShape)
                return resourceDictionary["SedlovaTRoofPictogram"];
            else if (selectedItem is ValbovaClassicRoofShape)
                return resourceDictionary["ValbovaClassicRoofPictogram"];
            else if (selectedItem is ValbovaLRoofShape)
                return resourceDictionary["ValbovaLRoofPictogram"];
            else if (selectedItem is ValbovaTRoofShape)
                return resourceDictionary["ValbovaTRoofPictogram"];
            else if (selectedItem is PolovalbovaClassicRoofShape)
                return resourceDictionary["PolovalbovaClassicRoofPictogram"];
            else if (selectedItem is PolovalbovaLRoofShape)
                return resourceDictionary["PolovalbovaLRoofPictogram"];
            else if (selectedItem is PolovalbovaTRoofShape)
                return resourceDictionary["PolovalbovaTRoofPictogram"];
            else if (selectedItem is PultovaClassicRoofShape)
                return resourceDictionary["PultovaClassicRoofPictogram"];
            else if (selectedItem is PultovaLRoofShape)
                return resourceDictionary["PultovaLRoofPictogram"];
            else if (selectedItem is StanovaClassicRoofShape)
                return resourceDictionary["StanovaRoofPictogram"];

            // Reached for null or for a roof type with no pictogram branch.
            return null;
        }

        private void SelectCBoxes()
        {
            // Indices mirror PagePreparation: the class index is the family position (0 Sedlova to
            // 4 Stanova) and the shape index is the position in that family's list; for example,
            // ValbovaTRoofShape gives class 1 and shape 2.
            RoofBase type = Order.Roof;

            if (type is SedlovaClassicRoofShape)
            {
                // Class is set before shape in every branch because changing cbxClass resets
                // cbxShape to 0 in cbxClass_SelectionChanged.
                cbxClass.SelectedIndex = 0;
                cbxShape.SelectedIndex = 0;
            }
            if (type is SedlovaLRoofShape)
            {
                cbxClass.SelectedIndex = 0;
                cbxShape.SelectedIndex = 1;
            }
            if (type is SedlovaTRoofShape)
            {
                cbxClass.SelectedIndex = 0;
                cbxShape.SelectedIndex = 2;
            }

            if (type is ValbovaClassicRoofShape)
            {
                cbxClass.SelectedIndex = 1;
                cbxShape.SelectedIndex = 0;
            }
            if (type is ValbovaLRoofShape)
            {
                cbxClass.SelectedIndex = 1;
                cbxShape.SelectedIndex = 1;
            }
            if (type is ValbovaTRoofShape)
            {
                cbxClass.SelectedIndex = 1;
                cbxShape.SelectedIndex = 2;
            }

            if (type is PolovalbovaClassicRoofShape)
            {
                cbxClass.SelectedIndex = 2;
                cbxShape.SelectedIndex = 0;
            }
            if (type is PolovalbovaLRoofShape)
            {
                cbxClass.SelectedIndex = 2;
                cbxShape.SelectedIndex = 1;
            }
            if (type is PolovalbovaTRoofShape)
            {
                cbxClass.SelectedIndex = 2;
                cbxShape.SelectedIndex = 2;
            }

            if (type is PultovaClassicRoofShape)
            {
                cbxClass.SelectedIndex = 3;
                cbxShape.SelectedIndex = 0;

            }
            if (type is PultovaLRoofShape)
            {
                cbxClass.SelectedIndex = 3;
                cbxShape.SelectedIndex = 1;
            }

            if (type is StanovaClassicRoofShape)
            {
                cbxClass.SelectedIndex = 4;
                cbxShape.SelectedIndex = 0;
            }
            // Reassigns the order's own roof object, so Shape keeps the stored instance and its
            // data rather than the fresh instance from the combo list.
            Shape = Order.Roof;

            // The return value is discarded, so this call only updates the visibility of the
            // Pultova hint blocks.
            SelectContent(Shape);
        }

        private void cbxClass_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every family has a first variant (Stanova has only one), so index 0 is always valid
            // after a family change.
            cbxShape.SelectedIndex = 0;
        }

        private void ImagedButton_Click(object sender, RoutedEventArgs e)
        { 
            // Passes the order field itself, so the dialog works on the same Order object as this
            // page.
            new SkylightWindow() { Order = order }.ShowDialog();
        }

        private void RowGotFocus(object sender, RoutedEventArgs e)
        {
            // Editing a row of a sealed shape asks for confirmation; answering No moves focus to
            // btnVykire and keeps the seal, while Yes falls through and unseals it. Shape must not
            // be null here.
            if (Shape.Sealed)
                if (MessageBox.Show(this.GetLiteral("SimplifiedWizardSealedWarning"), this.GetLiteral("SimplifiedWizardSealedHeader"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    btnVykire.Focus();
                    return;
                }
            Shape.Sealed = false;
        }

        #endregion
    }
}
