using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.BusinessLayer.Calculables;

namespace GarbeVia.BusinessLayer.Roofs
{
    /// <summary>
    /// Half-hipped roof. Indices used: Lengths[0] is the eave length, [1] the depth in the area
    /// formula, [2] the gable height, [3] the hip width and [4] the hip depth. Angles[0] is the
    /// main pitch and Angles[1] the hip pitch.
    /// </summary>
    [Serializable]
    public class PolovalbovaClassicRoofShape : RoofBase, IAreaCalculable, IRidge, IGutter, IGable, IEdge
    {
        #region Attributes

        /// <summary>
        /// The lengths
        /// </summary>
        private List<double> lengths;

        /// <summary>
        /// The angles
        /// </summary>
        private List<double> angles;

        /// <summary>
        /// The ridge property
        /// </summary>
        private List<SideBase> ridgeProperty;

        /// <summary>
        /// The gutter property
        /// </summary>
        private List<SideBase> gutterProperty;

        /// <summary>
        /// The gable left property
        /// </summary>
        private List<SideBase> gableLeftProperty;

        /// <summary>
        /// The gable right property
        /// </summary>
        private List<SideBase> gableRightProperty;

        /// <summary>
        /// The edge property
        /// </summary>
        private List<SideBase> edgeProperty;

        #endregion

        #region Properties
        /// <summary>
        /// Gets the lengths.
        /// </summary>
        /// <value>The lengths.</value>
        public override List<double> Lengths
        {
            // Six zeros by default, so every formula can index up to [5] before any input is
            // entered.
            get { return lengths ?? (lengths = new List<double> { 0, 0, 0, 0, 0, 0 }); }
            set { lengths = value; }
        }

        /// <summary>
        /// Gets the angles.
        /// </summary>
        /// <value>The angles.</value>
        public override List<double> Angles
        {
            // Two zero angles by default; cos(0) is 1, so the formulas never divide by zero before
            // input.
            get { return angles ?? (angles = new List<double> { 0, 0 }); }
            set { angles = value; }
        }


        #endregion

        #region IAreaCalculable Members

        /// <summary>
        /// Calculates the area.
        /// </summary>
        /// <returns>Roof area</returns>
        public override double CalculateArea()
        {
            // Main planes minus the hip footprint at the main pitch, plus the hip footprint at the
            // hip pitch. For example, with L0=10, L1=4, L3=2, L4=1 and both angles 0: 40 - 2 + 2 =
            // 40. A pitch of 90 degrees makes the cosine zero.
            return ((2 * Lengths[0] * Lengths[1] / 2) / Math.Cos(Angles[0].DegToRad())) - ((2 * Lengths[4] * Lengths[3] / 2) / Math.Cos(Angles[0].DegToRad())) + ((Lengths[3] * Lengths[4]) / Math.Cos(Angles[1].DegToRad()));
        }

        /// <summary>
        /// Calculates the ridge length.
        /// </summary>
        /// <returns>Total ridge length in metres</returns>
        public override double CalculateRidgeLength()
        {
            // Each hip shortens the ridge by L4 at both ends, so L0=10 and L4=1 give 8. The result
            // goes negative when 2*L4 is more than L0.
            return Lengths[0] - 2 * Lengths[4];
        }

        /// <summary>
        /// Calculates the gutter length.
        /// </summary>
        /// <returns>Total gutter length in metres</returns>
        public override double CalculateGutterLength()
        {
            // Perimeter of the eaves: L0=10 and L3=2 give 24.
            return 2 * (Lengths[0] + Lengths[3]);
        }

        /// <summary>
        /// Calculates the gable left.
        /// </summary>
        /// <returns>Total gable left length in metres</returns>
        public override double CalculateGableLeft()
        {
            // Two slanted gable rakes of L2/cos(pitch) each; L2=3 at 60 degrees gives 12.
            return Lengths[2] / Math.Cos(Angles[0].DegToRad()) * 2;
        }

        /// <summary>
        /// Calculates the gable right.
        /// </summary>
        /// <returns>Total gable right length in metres</returns>
        public override double CalculateGableRight()
        {
            return Lengths[2] / Math.Cos(Angles[0].DegToRad()) * 2;
        }

        /// <summary>
        /// Calculates the edges.
        /// </summary>
        /// <returns>Total edge length in metres</returns>
        public override double CalculateEdges()
        {
            // Four hip edges, each the hypotenuse of half the hip width and the slanted hip depth.
            // With L3=2, L4=1 and angle 0: 4*sqrt(1+1), about 5.66.
            return 4 * Math.Sqrt(Math.Pow(Lengths[3] / 2, 2) + Math.Pow(Lengths[4] / Math.Cos(Angles[1].DegToRad()), 2));
        }
        #endregion

        #region IRidge Members
        /// <summary>
        /// Gets or sets the ridge property.
        /// </summary>
        /// <value>The ridge property.</value>
        public List<SideBase> RidgeProperty
        {
            // Built lazily on first read, so it uses the lengths present at that moment; setting
            // it to null makes the next read rebuild it.
            get { return ridgeProperty ?? (ridgeProperty = this.CreatePropertyList<SideBase>(1, CalculateRidgeLength, this)); }
            set { ridgeProperty = value; }
        }
        /// <summary>
        /// Gets or sets the ridge count.
        /// </summary>
        /// <value>The ridge count.</value>
        public List<int> RidgeCount { get; set; }
        /// <summary>
        /// Gets the ridge sides.
        /// </summary>
        /// <value>The ridge sides.</value>
        public List<string> RidgeSides { get { return null; } }
        #endregion

        #region IGutter Members
        /// <summary>
        /// Gets or sets the gutter property.
        /// </summary>
        /// <value>The gutter property.</value>
        public List<SideBase> GutterProperty
        {
            get { return gutterProperty ?? (gutterProperty = this.CreatePropertyList<SideBase>(1, CalculateGutterLength, this)); }
            set { gutterProperty = value; }
        }
        /// <summary>
        /// Gets or sets the gutter count.
        /// </summary>
        /// <value>The gutter count.</value>
        public List<int> GutterCount { get; set; }
        /// <summary>
        /// Gets the gutter sides.
        /// </summary>
        /// <value>The gutter sides.</value>
        public List<string> GutterSides { get { return null; } }
        #endregion

        #region IGable Members
        /// <summary>
        /// Gets or sets the gable left property.
        /// </summary>
        /// <value>The gable left property.</value>
        public List<SideBase> GableLeftProperty
        {
            get { return gableLeftProperty ?? (gableLeftProperty = this.CreatePropertyList<SideBase>(1, CalculateGableLeft, this)); }
            set { gableLeftProperty = value; }
        }
        /// <summary>
        /// Gets or sets the gable right property.
        /// </summary>
        /// <value>The gable right property.</value>
        public List<SideBase> GableRightProperty
        {
            get { return gableRightProperty ?? (gableRightProperty = this.CreatePropertyList<SideBase>(1, CalculateGableRight, this)); }
            set { gableRightProperty = value; }
        }
        /// <summary>
        /// Gets or sets the gable left count.
        /// </summary>
        /// <value>The gable left count.</value>
        public List<int> GableLeftCount { get; set; }
        /// <summary>
        /// Gets or sets the gable right count.
        /// </summary>
        /// <value>The gable right count.</value>
        public List<int> GableRightCount { get; set; }
        /// <summary>
        /// Gets the gable left sides.
        /// </summary>
        /// <value>The gable left sides.</value>
        public List<string> GableLeftSides { get { return null; } }
        /// <summary>
        /// Gets the gable right sides.
        /// </summary>
        /// <value>The gable right sides.</value>
        public List<string> GableRightSides { get { return null; } }
        #endregion

        #region IEdge Members
        /// <summary>
        /// Gets or sets the edge property.
        /// </summary>
        /// <value>The edge property.</value>
        public List<SideBase> EdgeProperty
        {
            get { return edgeProperty ?? (edgeProperty = this.CreatePropertyList<SideBase>(1, this.CalculateEdges, this)); }
            set { edgeProperty = value; }
        }
        /// <summary>
        /// Gets or sets the edge count.
        /// </summary>
        /// <value>The edge count.</value>
        public List<int> EdgeCount { get; set; }
        /// <summary>
        /// Gets the edge sides.
        /// </summary>
        /// <value>The edge sides.</value>
        public List<string> EdgeSides { get { return null; } }
        #endregion

       
        private double SealedArea
        {
            get;
            set;
        }
        /// <summary>
        /// While Sealed is set, the stored value wins over recalculation. Assigning a value seals
        /// it; reading while not sealed recalculates and caches the result.
        /// </summary>
        public double Area
        {
            get
            {
                return Sealed ? SealedArea : (SealedArea = this.CalculateArea());
            }
            set
            {
                Sealed = true;
                SealedArea = value;
            }
        }
    }
}
