/*
 * Edits or creates a roof surface shape. The user picks a shape type from a row of buttons, each
 * holding a sample ShapeBase in its Tag, and the picked shape becomes the one shown and saved.
 * Callers set Edit, Subtractable, Control and Shape before showing and read Save afterwards to
 * decide whether to keep the result. In create mode the window can also append several shapes in a
 * row to the surface control's list, renewing the samples after each one so no two list entries
 * share an instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Shapes;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.PresentationLayer.Components;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for ShapeWindow.xaml
    /// </summary>
    public partial class ShapeWindow : Window, INotifyPropertyChanged
    {
        public ShapeWindow()
        {
            InitializeComponent();
        }

        private ShapeBase shape;
        
        /// <summary>
        /// Only SaveAndClose sets this to true. Closing through Cancel or any other route leaves it
        /// false.
        /// </summary>
        public bool Save { get; set; }

        public ShapeBase ParentShape { get; set; }

        public ShapeBase Shape
        {
            get
            {
                // Lazily created so that reading Shape never returns null, even before a shape
                // button has been clicked.
                if (shape == null)
                    shape = new ShapeBase();

                return shape;
            }
            set
            {
                // In edit mode the shape-type buttons are disabled and the grid shows only the
                // shape being edited.
                if (Edit)
                {
                    this.buttonBlock.IsEnabled = false;
                    this.control.ItemsSource = new List<ShapeBase> { value };
                }

                shape = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        bool subtractable;
        public bool Subtractable {
            get { return subtractable; }
            set {
                subtractable = value;
                NotifyShapeChanged("Subtractable");
            }
        }

        public SurfaceControl Control { get; set; }

        public bool Edit { get; set; }

        public Button Last { get; set; }

        private void NotifyShapeChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        private void SaveAndClose(object sender, RoutedEventArgs e)
        {
            // When editing, the side properties of every interface the shape implements are
            // cleared, and both sides are cleared for a gable.
            if (this.Edit)
            {
                if (shape is IRidge)
                    ((IRidge)shape).RidgeProperty = null;

                if (shape is IEdge)
                    ((IEdge)shape).EdgeProperty = null;

                if (shape is IValley)
                    ((IValley)shape).ValleyProperty = null;

                if (shape is IGutter)
                    ((IGutter)shape).GutterProperty = null;

                if (shape is IGable)
                    ((IGable)shape).GableLeftProperty = null;

                if (shape is IGable)
                    ((IGable)shape).GableRightProperty = null;

                if (shape is IBoard)
                    ((IBoard)shape).BoardProperty = null;
            }

            this.Save = true;
            this.Close();
        }

        private void SaveAndNew(object sender, RoutedEventArgs e)
        {
            var list = this.Control.positiveSurfacesControl.ItemsSource as List<ShapeBase>;
            if (list != null)
            {
                // The new shape is numbered from the shapes already in the list before it is added
                // to that list.
                shape.ShapeNumber = SurfaceControl.GenerateShapeNumber(list);

                // A subtracted shape is also attached to the parent shape of the window that
                // opened this one, but only when that window is not itself editing.
                if (Subtractable && this.Control.WindowPointer != null && !this.Control.WindowPointer.Edit)
                {
                    this.Control.WindowPointer.Shape.SubtractableShapes.Add(this.shape);
                }

                list.Add(shape);
                Control.positiveSurfacesControl.Items.Refresh();
                // Replaces the button samples so the next shape is a new object rather than the
                // one just added.
                RefreshSample();
            }
        }

        private void RefreshSample()
        {
            BtnTriangle.Tag = new TriangleShape();
            BtnRightTriangle.Tag = new RightTriangleShape();
            BtnRectangle.Tag = new RectangleShape();
            BtnParallel.Tag = new ParallelogramShape();
            BtnTrapezoid.Tag = new TrapezoidShape();
            BtnOneSideTrapezoid.Tag = new OneSideTrapezoidShape();
            BtnTriangleBow.Tag = new TriangleBowWindowShape();

            // The simulated click runs through ShapeButtonClick, making a fresh rectangle the
            // current shape and highlighting its button.
            BtnRectangle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent, BtnRectangle));
        }

        private void Cancel(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void ShapeWindowLoaded(object sender, RoutedEventArgs e)
        {
            // A subtractable shape hides the sub tab and renames the main tab. Otherwise the
            // related-shapes control is pointed at this shape and at this window.
            if (Subtractable)
            {
                this.sub.Visibility = System.Windows.Visibility.Collapsed;
                this.main.Header = GarbeVia.BusinessLayer.Extensions.GetLiteral("ShapeWindowSubstractableTabHeader");
            }
            else
            {
                this.ReleatedShapes.ParentShape = this.Shape;
                this.ReleatedShapes.WindowPointer = this;
            }

            if (!Edit)
            {
                RefreshSample();
                BtnRectangle.RaiseEvent(new RoutedEventArgs(Button.ClickEvent, BtnRectangle));
            }

            // Selects the first box's text after a 100 ms delay on a pool thread, sending the
            // selection back to the UI thread through the Dispatcher.
            ThreadPool.QueueUserWorkItem(exec =>
                {
                    Thread.Sleep(100);
                    this.Dispatcher.Invoke(new Action(() => FirstBox.valuebox.SelectAll()));
                });
        }

        private void ShapeButtonClick(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                if (Last != null)
                {
                    // The previously highlighted button goes back to its default colour before the
                    // clicked one is highlighted.
                    Last.Background = new BrushConverter().ConvertFrom("#FFEBDEBB") as Brush;
                }
                btn.Background = System.Windows.Media.Brushes.LightGoldenrodYellow;
                Last = btn;

                // The clicked button's sample itself becomes the shape, so that object is edited
                // in place until RefreshSample replaces the samples.
                Shape = btn.Tag as ShapeBase;

                this.control.ItemsSource = new List<ShapeBase> { Shape };
                NotifyShapeChanged("Shape");
            }
            FirstBox.valuebox.Focus();
        }

        public bool FirstFilled { get; set; }
    }

}
