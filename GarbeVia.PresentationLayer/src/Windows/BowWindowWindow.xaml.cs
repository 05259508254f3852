/*
 * Lets the user pick a roof shape from a row of buttons, show its pictogram, and either save it or
 * add it to a host list and start another. Each shape button's Tag holds a fresh RoofBase-derived
 * instance. A click highlights that button, makes its Tag the current Shape, swaps the pictogram
 * and raises PropertyChanged for "Shape" so bindings re-read it. SaveAndNew appends the current
 * shape to the host control's list and then gives every button a new instance through
 * RefreshSample. In edit mode an assigned Shape is shown directly, and the load step does not
 * reset the buttons.
 */
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Components;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace GarbeVia.PresentationLayer.Windows
{
    public partial class BowWindowWindow : INotifyPropertyChanged
    {
        public BowWindowWindow()
        {
            InitializeComponent();
        }

        #region Private members

        /// <summary>
        /// Backing field for Shape; it stays null until the getter creates a default or a shape is
        /// assigned.
        /// </summary>
        private RoofBase shape;
        /// <summary>
        /// Set to true only by SaveAndClose, so a caller reading it after the window closes can
        /// tell Save from Cancel or the close box.
        /// </summary>
        private bool save;

        #endregion

        #region Public properties

        public bool Save
        {
            get { return save; }
            set { save = value; }
        }

        public RoofBase Shape
        {
            get
            {
                // A null field, including a null assigned through the setter, is replaced by a
                // plain RoofBase on the next read, so the getter never returns null.
                return shape ?? (shape = new RoofBase());
            }
            set
            {
                shape = value; 
                // In edit mode the block button is disabled and the pictogram is set here, so the
                // supplied shape is shown without any shape button being clicked.
                if (Edit)
                {
                    buttonBlock.IsEnabled = false; 
                    ChangeTemplate();
                }
            }
        }

        /// <summary>
        /// Host control whose positiveSurfacesControl receives shapes in SaveAndNew; it must be set
        /// before that handler runs.
        /// </summary>
        public BowWindowControl Control { get; set; }

        public bool Edit { get; set; }

        /// <summary>
        /// Currently highlighted shape button; ShapeButtonClick resets its colour, and
        /// RefreshSample selects it again.
        /// </summary>
        public Button Last { get; set; }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyShapeChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        #region Private methods

        private void SaveAndClose(object sender, RoutedEventArgs e)
        {
            Save = true;
            Close();
        }

        private void SaveAndNew(object sender, RoutedEventArgs e)
        {
            // If ItemsSource is not a List<RoofBase>, including when it is null, nothing is added,
            // but the sample is still refreshed.
            var coll = Control.positiveSurfacesControl.ItemsSource as System.Collections.Generic.List<RoofBase>;
            if (coll != null)
            {
                // The number is generated from the collection before the shape joins it.
                Shape.ShapeNumber = BowWindowControl.GenerateShapeNumber(coll);
                coll.Add(Shape);
                // A plain List raises no change notifications, so the ItemsControl must be
                // refreshed by hand to show the new item.
                Control.positiveSurfacesControl.Items.Refresh();
            }
            
            // Replaces the button tags so further edits go to a new instance and not to the shape
            // just added to the list.
            RefreshSample();
        }

        private void RefreshSample()
        {
            // Every Tag gets a new object; ShapeButtonClick uses the Tag itself as Shape, so
            // shared instances would be changed together.
            BtnPultovy.Tag = new GarbeVia.BusinessLayer.Roofs.PultovyVikyrRoofShape();
            BtnTrapezovy.Tag = new GarbeVia.BusinessLayer.Roofs.TrapezovyVikyrRoofShape();
            BtnStitovy.Tag = new GarbeVia.BusinessLayer.Roofs.StitovyVikyrRoofShape();
            BtnSedlovy.Tag = new GarbeVia.BusinessLayer.Roofs.SedlovyVikyrRoofShape();
            BtnValbovy.Tag = new GarbeVia.BusinessLayer.Roofs.ValbovyVikyrRoofShape();
            BtnPolovalbovy.Tag = new GarbeVia.BusinessLayer.Roofs.PolovalbovyVikyrRoofShape();
            BtnPultovyLichobeznikovy.Tag = new GarbeVia.BusinessLayer.Roofs.PultovyLichobeznikovyVikyrRoofShape();
            BtnRectangleShape.Tag = new GarbeVia.BusinessLayer.Roofs.RectangularCutShape();

            // Selects the last chosen button again, or the first one if none was chosen yet; the
            // null sender argument is not used.
            ShapeButtonClick(Last ?? BtnPultovy, null);
        }

        private void Cancel(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion

        private void ShapeWindowLoaded(object sender, RoutedEventArgs e)
        {
            if (!Edit)
            {
                // On first load Last is null, so RefreshSample already selects BtnPultovy; the
                // next call selects the same button again.
                RefreshSample();
                ShapeButtonClick(BtnPultovy, null);
            }

            // Selects the first box's text about 100 ms after load, on a pool thread;
            // Dispatcher.Invoke moves the UI call back to the window's own thread.
            ThreadPool.QueueUserWorkItem(exec =>
                                             {
                                                 Thread.Sleep(100);
                                                 Dispatcher.Invoke(new Action(() => FirstBox.valuebox.SelectAll()));
                                             });
        }
        private void ShapeButtonClick(object sender, RoutedEventArgs e)
        {
            // A sender that is not a Button is ignored.
            var bt = sender as Button;

            if (bt != null)
            {
                if (Last != null)
                {
                    Last.Background = new BrushConverter().ConvertFrom("#FFEBDEBB") as Brush;
                }

                bt.Background = Brushes.LightGoldenrodYellow;
                Last = bt;

                // A Tag that is not a RoofBase sets the field to null, which the Shape getter
                // later turns into a plain RoofBase.
                Shape = (bt.Tag as RoofBase);

                ChangeTemplate();
                NotifyShapeChanged("Shape");
                FirstBox.valuebox.Focus();
            }
        }

        private void ChangeTemplate()
        {
            // Loads Generic.xaml into a new ResourceDictionary on every call to look up the
            // pictogram.
            ResourceDictionary resources = new ResourceDictionary { Source = new Uri("pack://application:,,,/Themes/Generic.xaml") };

            // The checks run independently, so a later match overwrites an earlier one; if none
            // matches, the previous pictogram stays.
            if (Shape is GarbeVia.BusinessLayer.Roofs.PultovyVikyrRoofShape)
                contentPresenter.Content = resources["PultovyVikyrRoofPictogram"];

            if (shape is GarbeVia.BusinessLayer.Roofs.TrapezovyVikyrRoofShape)
                contentPresenter.Content = resources["TrapezovyVikyrRoofPictogram"];

            if (shape is GarbeVia.BusinessLayer.Roofs.StitovyVikyrRoofShape)
                contentPresenter.Content = resources["StitovyVikyrRoofPictogram"];

            if (shape is GarbeVia.BusinessLayer.Roofs.SedlovyVikyrRoofShape)
                contentPresenter.Content = resources["SedlovyVikyrRoofPictogram"];

            if (shape is GarbeVia.BusinessLayer.Roofs.ValbovyVikyrRoofShape)
                contentPresenter.Content = resources["ValbovyVikyrRoofPictogram"];

            if (shape is GarbeVia.BusinessLayer.Roofs.PolovalbovyVikyrRoofShape)
                contentPresenter.Content = resources["PolovalbovyVikyrRoofPictogram"];

            if (shape is GarbeVia.BusinessLayer.Roofs.PultovyLichobeznikovyVikyrRoofShape)
                contentPresenter.Content = resources["PultovyLichobeznikovyVikyrRoofPictogram"];

            if (shape is GarbeVia.BusinessLayer.Roofs.RectangularCutShape)
                contentPresenter.Content = resources["RectangularCutShapePictogram"];
        }
    }
}
