/*
 * Shows a summary of the order's surfaces and their measured sides as rows bound back to the
 * business objects, plus a total-area line. PageRefresh is the entry point: it writes the total
 * from CalculateTotalArea and shows or hides the bow-window column by order type. It then rebuilds
 * the panels through RefreshShape and, for simplified orders only, RefreshBow. Both rebuild
 * methods clear their panels and add one SurfaceSummaryItem per area, gutter, ridge, gable, edge,
 * valley or board value, created by GetSurfaceSummaryItem with bindings so edits in a row flow
 * back to the surface. Order must be set before PageRefresh runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Components.WizardPages.Related;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    /// <summary>
    /// Interaction logic for EdgeSummary.xaml
    /// </summary>
    public partial class EdgeSummary : UserControl, GarbeVia.BusinessLayer.IWizardPage
    {

        public EdgeSummary()
        {
            InitializeComponent();
        }        

        #region IWizardPage Members

        /// <summary>
        /// Navigation is never blocked, and the page always reports itself as filled properly.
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

        #endregion

        #region Miscellaneous Methods

        /// <summary>
        /// Creates one summary row: ShapeNumber is bound two-way to the shape, and PairedShapeValue
        /// to valueBindingPath on valueBindingSource. That source is the shape itself for area rows
        /// and a single side value for the others. For example, a gutter row binds to "Value" of
        /// one gutter entry, while its ShapeNumber still follows the owning surface.
        /// </summary>
        private static SurfaceSummaryItem GetSurfaceSummaryItem(BusinessLayer.CalculableBase shape, object valueBindingSource, string valueBindingPath, Type shapeType, bool bowWindow = false, bool area = false)
        {
            SurfaceSummaryItem s = new SurfaceSummaryItem()
                                       {
                                           ShapeType = shapeType,
                                           BowWindow = bowWindow
                                       };

            s.SetBinding(SurfaceSummaryItem.ShapeNumberProperty, new Binding("ShapeNumber")
            {
                Source = shape,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });

            Binding b = new Binding()
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Source = valueBindingSource,
                Path = new PropertyPath(valueBindingPath)
            };

            // A SubtractableArea row is flagged and made one-way, so it shows the shape's value
            // but never writes it back; every other path stays two-way.
            if (valueBindingPath == "SubtractableArea")
            {
                s.IsSubtractable = true;
                b.Mode = BindingMode.OneWay;
            }
            // Only area rows get the square-metre label; other rows keep whatever units text the
            // item already has.
            if (area) s.units.Text = "m²";

            s.SetBinding(SurfaceSummaryItem.PairedShapeValueProperty, b);

            return s;
        }

        /// <summary>
        /// Simplified orders subtract each positive surface's own SubtractableArea; other orders
        /// subtract the summed area of the negative surfaces instead. For example, positive areas
        /// 50 and 30 with subtractable areas 5 and 0 give 75 in a simplified order. Positive areas
        /// 50 and 30 with one negative surface of 5 also give 75 in the other orders.
        /// </summary>
        private double CalculateTotalArea()
        {
            double result;

            if (Order.OrderType == BusinessLayer.OrderTypes.SimplifiedOrder)
                result = Order.PositiveSurfaces.SafeCast<BusinessLayer.Calculables.IAreaCalculable>().Sum(shape => shape.Area - shape.SubtractableArea);
            else
                result = Order.PositiveSurfaces.SafeCast<BusinessLayer.Calculables.IAreaCalculable>().Sum(shape => shape.Area) -
                    Order.NegativeSurfaces.SafeCast<BusinessLayer.Calculables.IAreaCalculable>().Sum(shape => shape.Area);

            return result;
        }

        public void PageRefresh()
        {
            // The "TotalArea" resource is used as a format string with the total in slot {0}.
            // Math.Round to two decimals turns 75.456 into 75.46 and rounds exact midpoints half
            // to even.
            tbxTotal.Text = string.Format(this.TryFindResource("TotalArea").ToString(), Math.Round(CalculateTotalArea(), 2));

            // In simplified orders the bow-window column takes a star share of the width and its
            // panels are rebuilt. Otherwise the column gets zero width and the bow panels are not
            // cleared, so they are only hidden.
            if (Order.OrderType == BusinessLayer.OrderTypes.SimplifiedOrder)
            {
                tbxTotal.Visibility = Visibility.Visible;
                BowWindowCol.Width = new GridLength(1.00, GridUnitType.Star);
                roofHeader.Visibility = Visibility.Visible;
                RefreshBow();
            }
            else
            {
                BowWindowCol.Width = new GridLength(0.00);
                roofHeader.Visibility = Visibility.Collapsed;
            }

            // tbxTotal is only ever made visible here; for other order types it keeps the
            // visibility it already had.
            if (Order.OrderType == BusinessLayer.OrderTypes.SpecifyingSurfacesAndEdgesOrder)
            {
                tbxTotal.Visibility = Visibility.Visible;
            }

            RefreshShape();
        }

        /// <summary>
        /// Simplified orders summarise only Order.Roof; other orders list every positive surface,
        /// and negative surfaces get no rows.
        /// </summary>
        private void RefreshShape()
        {
            List<BusinessLayer.CalculableBase> surfaces = Order.PositiveSurfaces;
            if (Order.OrderType == BusinessLayer.OrderTypes.SimplifiedOrder)
                surfaces = new List<BusinessLayer.CalculableBase> { Order.Roof };

            SurfaceSummaryItem s;

            // These eight panels are exactly the ones the loop below fills. Clearing them first
            // keeps repeated refreshes from duplicating rows, so any panel added to the loop must
            // also be listed here.
            var panels = new List<StackPanel>()
                             {
                                 stpBoard,
                                 stpEdge,
                                 stpGambleLeft,
                                 stpGambleRight,
                                 stpGutter,
                                 stpRidge,
                                 stpSurfaces,
                                 stpValley
                             };            

            foreach (var panel in panels)
            {
                panel.Children.Clear();   
            }

            // A surface is tested against every side interface independently, so one that
            // implements several contributes rows to each matching panel. The order is area,
            // gutter, ridge, left and right gable, edge, valley, board.
            foreach (var surface in surfaces)
            {
                if (surface is BusinessLayer.Calculables.IAreaCalculable)
                {
                    stpSurfaces.Children.Add(GetSurfaceSummaryItem(surface, (BusinessLayer.Calculables.IAreaCalculable)surface, "Area", typeof(BusinessLayer.Calculables.IAreaCalculable), bowWindow: false, area: true));

                    // The disabled subtractable row appears only when the surface has a nonzero
                    // SubtractableArea.
                    if (surface.SubtractableArea != 0)
                    {
                        s = GetSurfaceSummaryItem(surface, surface, "SubtractableArea", typeof(BusinessLayer.RoofBase), bowWindow: false, area: true);
                        s.Disabled = true;
                        stpSurfaces.Children.Add(s);
                    }
                }

                if (surface is BusinessLayer.Sides.IGutter)
                {
                    foreach (var gutter in ((BusinessLayer.Sides.IGutter)surface).GutterProperty)
                    {
                        stpGutter.Children.Add(GetSurfaceSummaryItem(surface, gutter, "Value", typeof(BusinessLayer.Calculables.IGutterCalculable)));
                    }
                }

                if (surface is BusinessLayer.Sides.IRidge)
                {
                    foreach (var ridge in ((BusinessLayer.Sides.IRidge)surface).RidgeProperty)
                    {
                        stpRidge.Children.Add(GetSurfaceSummaryItem(surface, ridge, "Value", typeof(BusinessLayer.Calculables.IRidgeCalculable)));
                    }
                }

                if (surface is BusinessLayer.Sides.IGable)
                {
                    foreach (var gable in ((BusinessLayer.Sides.IGable)surface).GableLeftProperty)
                    {
                        stpGambleLeft.Children.Add(GetSurfaceSummaryItem(surface, gable, "Value", typeof(BusinessLayer.Calculables.IGableCalculable)));
                    }
                    foreach (var gable in ((BusinessLayer.Sides.IGable)surface).GableRightProperty)
                    {
                        stpGambleRight.Children.Add(GetSurfaceSummaryItem(surface, gable, "Value", typeof(BusinessLayer.Calculables.IGableCalculable)));
                    }
                }

                if (surface is BusinessLayer.Sides.IEdge)
                {
                    foreach (var edge in ((BusinessLayer.Sides.IEdge)surface).EdgeProperty)
                    {
                        stpEdge.Children.Add(GetSurfaceSummaryItem(surface, edge, "Value", typeof(BusinessLayer.Calculables.IEdgeCalculable)));
                    }
                }

                if (surface is BusinessLayer.Sides.IValley)
                {
                    foreach (var valley in ((BusinessLayer.Sides.IValley)surface).ValleyProperty)
                    {
                        stpValley.Children.Add(GetSurfaceSummaryItem(surface, valley, "Value", typeof(BusinessLayer.Calculables.IValleyCalculable)));
                    }
                }

                if (surface is BusinessLayer.Sides.IBoard)
                {
                    foreach (var board in ((BusinessLayer.Sides.IBoard)surface).BoardProperty)
                    {
                        stpBoard.Children.Add(GetSurfaceSummaryItem(surface, board, "Value", typeof(BusinessLayer.Calculables.IBoardCalculable)));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the same rows for Order.BowWindows, with bowWindow set on every row and the
        /// subtractable rows collected in their own panel.
        /// </summary>
        private void RefreshBow()
        {
            SurfaceSummaryItem s;

            var panels = new List<StackPanel>()
                             {
                                 stpBowBoard,
                                 stpBowEdge,
                                 stpBowGambleLeft,
                                 stpBowGambleRight,
                                 stpBowGutter,
                                 stpBowRidge,
                                 stpBowSurfaces,
                                 stpBowValley,
                                 stpSubtractable
                             };            

            foreach (var panel in panels)
            {
                panel.Children.Clear();   
            }

            // The foreach casts each bow window to RoofBase, so every entry must be one.
            foreach (BusinessLayer.RoofBase surface in Order.BowWindows)
            {
                if (surface is BusinessLayer.Calculables.IAreaCalculable)
                {
                    // A RectangularCutShape gets no area row, only its subtractable row.
                    if (!(surface is BusinessLayer.Roofs.RectangularCutShape))
                    {
                        stpBowSurfaces.Children.Add(GetSurfaceSummaryItem(surface, (BusinessLayer.Calculables.IAreaCalculable)surface, "Area",
                                                                          typeof(BusinessLayer.Calculables.IAreaCalculable), bowWindow: true, area: true));
                    }

                    // Unlike RefreshShape, the subtractable row is added even when the value is
                    // zero.
                    s = GetSurfaceSummaryItem(surface, surface, "SubtractableArea", typeof(BusinessLayer.RoofBase), bowWindow: true, area: true);
                    s.Disabled = true;
                    stpSubtractable.Children.Add(s);
                }

                if (surface is BusinessLayer.Sides.IGutter)
                {
                    foreach (var gutter in ((BusinessLayer.Sides.IGutter)surface).GutterProperty)
                    {
                        stpBowGutter.Children.Add(GetSurfaceSummaryItem(surface, gutter, "Value", typeof(BusinessLayer.Calculables.IGutterCalculable), true));
                    }
                }

                if (surface is BusinessLayer.Sides.IRidge)
                {
                    foreach (var ridge in ((BusinessLayer.Sides.IRidge)surface).RidgeProperty)
                    {
                        stpBowRidge.Children.Add(GetSurfaceSummaryItem(surface, ridge, "Value", typeof(BusinessLayer.Calculables.IRidgeCalculable), true));
                    }
                }

                if (surface is BusinessLayer.Sides.IGable)
                {
                    foreach (var gable in ((BusinessLayer.Sides.IGable)surface).GableLeftProperty)
                    {
                        stpBowGambleLeft.Children.Add(GetSurfaceSummaryItem(surface, gable, "Value", typeof(BusinessLayer.Calculables.IGableCalculable), true));
                    }
                    foreach (var gable in ((BusinessLayer.Sides.IGable)surface).GableRightProperty)
                    {
                        stpBowGambleRight.Children.Add(GetSurfaceSummaryItem(surface, gable, "Value", typeof(BusinessLayer.Calculables.IGableCalculable), true));
                    }
                }

                if (surface is BusinessLayer.Sides.IEdge)
                {
                    foreach (var edge in ((BusinessLayer.Sides.IEdge)surface).EdgeProperty)
                    {
                        stpBowEdge.Children.Add(GetSurfaceSummaryItem(surface, edge, "Value", typeof(BusinessLayer.Calculables.IEdgeCalculable), true));
                    }
                }

                if (surface is BusinessLayer.Sides.IValley)
                {
                    foreach (var valley in ((BusinessLayer.Sides.IValley)surface).ValleyProperty)
                    {
                        stpBowValley.Children.Add(GetSurfaceSummaryItem(surface, valley, "Value", typeof(BusinessLayer.Calculables.IValleyCalculable), true));
                    }
                }

                if (surface is BusinessLayer.Sides.IBoard)
                {
                    foreach (var board in ((BusinessLayer.Sides.IBoard)surface).BoardProperty)
                    {
                        stpBowBoard.Children.Add(GetSurfaceSummaryItem(surface, board, "Value", typeof(BusinessLayer.Calculables.IBoardCalculable), true));
                    }
                }
            }
        }

        #endregion


        public BusinessLayer.Order Order
        {
            get;
            set;
        }


        /// <summary>
        /// Does nothing; all setup for this page happens in PageRefresh.
        /// </summary>
        public void PagePreparation()
        {
            
        }


        /// <summary>
        /// Returns a new empty list, so this page contributes no essential rows.
        /// </summary>
        public List<BusinessLayer.IEssentialRow> EssentialRows
        {
            get
            {
                return new List<BusinessLayer.IEssentialRow>();
            }
        }
    }
}
