/*
 * Builds a summary of an order's roof elements as rows of SurfaceSummaryItem controls, and lets
 * the user add new simple elements to the order. PageRefresh drives the page: it rebuilds the main
 * column from Order.SimpleShapes, and for a simplified order it also shows and rebuilds a
 * bow-window column from Order.BowWindows. GetSurfaceSummaryItem makes each row and binds its
 * number and value two-way to the business objects, so edits in a row go straight back into the
 * Order with no copy step. The Add handlers append a shape and rebuild only the main column. Order
 * must be set before PageRefresh or any Add handler runs.
 */
namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    using GarbeVia.BusinessLayer;
    using GarbeVia.BusinessLayer.Calculables;
    using GarbeVia.BusinessLayer.Edges;
    using GarbeVia.BusinessLayer.Sides;
    using GarbeVia.PresentationLayer.Components.WizardPages.Related;

    /// <summary>
    /// Interaction logic for EdgeWizard.xaml
    /// </summary>
    public partial class EdgeWizard : IWizardPage
    {
        #region Constructor

        public EdgeWizard()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Both navigation flags are constant and IsFilledProperly always returns true, so this
        /// page never blocks moving forward or back.
        /// </summary>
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

        #endregion Properties

        /// <summary>
        /// Builds one summary row. The shape number and the value are bound two-way with
        /// PropertyChanged updates, so each keystroke writes back to the shape or side at once.
        /// valueBindingSource and valueBindingPath together pick the value: either a side object
        /// with path "Value", or the shape itself with an indexed path such as
        /// "RidgeProperty[0].Value". When area is set, the unit label is changed to square metres.
        /// </summary>
        private GarbeVia.PresentationLayer.Components.WizardPages.Related.SurfaceSummaryItem GetSurfaceSummaryItem(CalculableBase shape, object valueBindingSource, string valueBindingPath, Type shapeType,  bool bowWindow = false, bool area = false)
        {
            var result = new SurfaceSummaryItem { ShapeType = shapeType, BowWindow = bowWindow, EdgeWizard = true, Owner = this, Height = 38.0d};

            var shapeBinding = new Binding("ShapeNumber") { Source = shape, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            result.SetBinding(SurfaceSummaryItem.ShapeNumberProperty, shapeBinding);

            var valueBinding = new Binding { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged, Source = valueBindingSource, Path = new PropertyPath(valueBindingPath)};
            if (area)
                result.units.Text = "m²";
            result.SetBinding(SurfaceSummaryItem.PairedShapeValueProperty, valueBinding);

            return result;
        }

        public void PageRefresh()
        {
            // Only simplified orders use the bow column. Its grid column gets a star width, its
            // header is shown and its rows are rebuilt. Otherwise the column shrinks to zero width
            // and the header collapses, and any earlier bow rows stay in the panels but are
            // hidden.
            if (Order.OrderType == OrderTypes.SimplifiedOrder)
            {
                this.BowWindowCol.Width = new GridLength(1, GridUnitType.Star);
                this.roofHeader.Visibility = System.Windows.Visibility.Visible;
                this.RefreshBow();
            }
            else
            {
                this.BowWindowCol.Width = new GridLength(0);
                this.roofHeader.Visibility = System.Windows.Visibility.Collapsed;
            }
            this.RefreshShape();
        }

        private void RefreshShape()
        {
            // All eight panels are emptied first, so repeated refreshes do not stack duplicate
            // rows.
            var shapeList = new List<StackPanel>{ stpBoard, stpEdge, stpGambleLeft, stpGambleRight, stpGutter, stpRidge, stpSurfaces, stpValley };
            foreach (var element in shapeList)
            {
                element.Children.Clear();
            }

            // The checks are separate ifs rather than else-ifs, so a shape that implements several
            // interfaces gets a row in each matching panel. Only the first side of each property
            // list is shown here, whereas RefreshBow shows every side.
            foreach (var currentShape in Order.SimpleShapes)
            {
                if (currentShape is IAreaCalculable)
                {
                    this.stpSurfaces.Children.Add(GetSurfaceSummaryItem(currentShape, currentShape as IAreaCalculable, "Area", typeof(IAreaCalculable), false, true));
                }
                if (currentShape is IGutter)
                {
                   // Here the gutter row binds to the first side object itself with path Value and
                   // indexes the list directly, so the shape must have at least one gutter side.
                   this.stpGutter.Children.Add(GetSurfaceSummaryItem(currentShape, (currentShape as IGutter).GutterProperty[0], "Value", typeof(IGutterCalculable)));
                }
                if (currentShape is IRidge)
                {
                   this.stpRidge.Children.Add(GetSurfaceSummaryItem(currentShape, currentShape as IRidge, "RidgeProperty[0].Value", typeof(IRidgeCalculable)));
                }
                // Left and right gables are told apart by their concrete type, not by interface,
                // and both are bound through IGable with the matching left or right path.
                if (currentShape is GableLeftSimply)
                {
                   this.stpGambleLeft.Children.Add(GetSurfaceSummaryItem(currentShape, currentShape as IGable, "GableLeftProperty[0].Value", typeof(IGableCalculable)));
                }
                if (currentShape is GableRightSimply)
                {
                    this.stpGambleRight.Children.Add(GetSurfaceSummaryItem(currentShape, currentShape as IGable, "GableRightProperty[0].Value", typeof(IGableCalculable)));
                }
                if (currentShape is IEdge)
                {
                   this.stpEdge.Children.Add(GetSurfaceSummaryItem(currentShape, currentShape as IEdge, "EdgeProperty[0].Value", typeof(IEdgeCalculable)));
                }
                if (currentShape is IValley)
                {
                   this.stpValley.Children.Add(GetSurfaceSummaryItem(currentShape, currentShape as IValley, "ValleyProperty[0].Value", typeof(IValleyCalculable)));
                }
                if (currentShape is IBoard)
                {
                    this.stpBoard.Children.Add(GetSurfaceSummaryItem(currentShape, currentShape as IBoard, "BoardProperty[0].Value", typeof(IBoardCalculable)));
                }
            }
        }       

        /// <summary>
        /// Fills the bow column from the order's bow windows, one row per side value, as the main
        /// column is filled from the simple shapes.
        /// </summary>
        private void RefreshBow()
        {
            var bowList = new List<StackPanel>{ stpBowBoard, stpBowEdge, stpBowGambleLeft, stpBowGambleRight, stpBowGutter, stpBowRidge, stpBowSurfaces, stpBowValley };
            foreach (var element in bowList)
            {
                element.Children.Clear();
            }

            foreach (var bow in Order.BowWindows)
            {
                if (bow is IAreaCalculable)
                    this.stpBowSurfaces.Children.Add(GetSurfaceSummaryItem(bow, bow as IAreaCalculable, "Area", typeof(IAreaCalculable), true, true));
                // Each bow side list gives one row per side, each built with bowWindow set to
                // true. An empty list gives no row.
                if (bow is IGutter)
                    foreach (var side in (bow as IGutter).GutterProperty)
                        this.stpBowGutter.Children.Add(GetSurfaceSummaryItem(bow, side, "Value", typeof(IGutterCalculable), true));
                if (bow is IRidge)
                    foreach (var side in (bow as IRidge).RidgeProperty)
                        this.stpBowRidge.Children.Add(GetSurfaceSummaryItem(bow, side, "Value", typeof(IRidgeCalculable), true));
                // Unlike the main column, any IGable bow gets rows in both the left and the right
                // gable panels, one for each side in each list.
                if (bow is IGable)
                {
                    foreach (var side in (bow as IGable).GableLeftProperty)
                        this.stpBowGambleLeft.Children.Add(GetSurfaceSummaryItem(bow, side, "Value", typeof(IGableCalculable), true));
                    foreach (var side in (bow as IGable).GableRightProperty)
                        this.stpBowGambleRight.Children.Add(GetSurfaceSummaryItem(bow, side, "Value", typeof(IGableCalculable), true));
                }
                if (bow is IEdge)
                    foreach (var side in (bow as IEdge).EdgeProperty)
                        this.stpBowEdge.Children.Add(GetSurfaceSummaryItem(bow, side, "Value", typeof(IEdgeCalculable), true));
                if (bow is IValley)
                    foreach (var side in (bow as IValley).ValleyProperty)
                        this.stpBowValley.Children.Add(GetSurfaceSummaryItem(bow, side, "Value", typeof(IValleyCalculable), true));
                if (bow is IBoard)
                    foreach (var side in (bow as IBoard).BoardProperty)
                        this.stpBowBoard.Children.Add(GetSurfaceSummaryItem(bow, side, "Value", typeof(IBoardCalculable), true));
            }
        }

        /// <summary>
        /// Read by PageRefresh and GenerateEdge without a null check.
        /// </summary>
        public Order Order
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing to prepare here; all the work happens in PageRefresh.
        /// </summary>
        public void PagePreparation()
        {
            
        }

        /// <summary>
        /// Returns a new empty list on each read, so this page adds no essential rows.
        /// </summary>
        public List<IEssentialRow> EssentialRows
        {
            get { return new List<IEssentialRow>(); }
        }

        /// <summary>
        /// Creates a T whose number comes from the shapes already in the order, so the number is
        /// generated before the new shape is added. Only the main column is rebuilt, because bow
        /// windows are not changed here.
        /// </summary>
        private void GenerateEdge<T>() where T : CalculableBase, new()
        {
            var edge = new T { ShapeNumber = SurfaceControl.GenerateShapeNumber(this.Order.SimpleShapes) };
            this.Order.SimpleShapes.Add(edge);
            this.RefreshShape();
        }

        /// <summary>
        /// Each Add handler only chooses the shape type passed to GenerateEdge. For example,
        /// AddRidge appends one RidgeSimply and rebuilds the main column.
        /// </summary>
        private void AddArea(object sender, RoutedEventArgs e)
        {
            GenerateEdge<AreaSimply>();
        }
        private void AddGutter(object sender, RoutedEventArgs e)
        {
            GenerateEdge<GutterSimply>();
        }
        private void AddRidge(object sender, RoutedEventArgs e)
        {
            GenerateEdge<RidgeSimply>();
        }
        private void AddGableLeft(object sender, RoutedEventArgs e)
        {
            GenerateEdge<GableLeftSimply>();
        }
        private void AddGableRight(object sender, RoutedEventArgs e)
        {
            GenerateEdge<GableRightSimply>();
        }
        private void AddEdge(object sender, RoutedEventArgs e)
        {
            GenerateEdge<EdgeSimply>();
        }
        private void AddValley(object sender, RoutedEventArgs e)
        {
            GenerateEdge<ValleySimply>();
        }
        private void AddBoard(object sender, RoutedEventArgs e)
        {
            GenerateEdge<BoardSimply>();
        }
    }


}
