/*
 * Models a saddle roof of two rectangular slopes that share one ridge, turning horizontal Lengths
 * and pitch Angles into surface area and ridge, gutter and gable lengths. Each slope length is a
 * horizontal run divided by the cosine of its angle, which goes through DegToRad first because
 * Math.Cos expects radians. Area keeps its last result and stops recalculating once it is
 * assigned, and each Property list is built lazily from its matching Calculate method.
 */
using System;
using System.Collections.Generic;

using GarbeVia.BusinessLayer.Calculables;
using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Roofs
{
    [Serializable]
    public class SedlovaClassicRoofShape : RoofBase, IAreaCalculable, IRidge, IGutter, IGable
    {
        /// <summary>
        /// Lengths[0] runs along the ridge and Lengths[1] and Lengths[2] are the runs of the two
        /// slopes. Assigning null brings back three zeros on the next read, while a shorter list
        /// makes the calculations throw when indexed.
        /// </summary>
        public override List<double> Lengths
        {
            get { return lengths ?? (lengths = new List<double> { 0, 0, 0 }); }
            set { lengths = value; }
        } private List<double> lengths;
        public override List<double> Angles
        {
            get { return angles ?? (angles = new List<double> { 0, 0 }); }
            set { angles = value; }
        } private List<double> angles;

        public double Area
        {
            // Until the setter runs, each read recalculates and overwrites SealedArea. Once the
            // setter has set Sealed, reads return the assigned value unchanged.
            get { return Sealed ? SealedArea : SealedArea = CalculateArea(); }
            set
            {
                Sealed = true;
                SealedArea = value;
            }
        }
        private double SealedArea { get; set; }
        /// <summary>
        /// Example: Lengths {10, 4, 4} and Angles {30, 30} give 4 / cos 30° ≈ 4.619 per slope, so
        /// the area is 10 × 4.619 × 2 ≈ 92.38. Angles close to 90 make the result grow without
        /// bound.
        /// </summary>
        public override double CalculateArea()
        {
            return
                Lengths[0] * (Lengths[1] / Math.Cos(Angles[0].DegToRad())) +
                Lengths[0] * (Lengths[2] / Math.Cos(Angles[1].DegToRad()));
        }
        public override double CalculateRidgeLength()
        {
            return Lengths[0];
        }
        public override double CalculateGutterLength()
        {
            // Counts a gutter as long as the ridge on each of the two slopes, so Lengths[0] = 10
            // gives 20.
            return 2 * Lengths[0];
        }
        public override double CalculateGableLeft()
        {
            return
                Lengths[1] / Math.Cos(Angles[0].DegToRad()) +
                Lengths[2] / Math.Cos(Angles[1].DegToRad());
        }
        /// <summary>
        /// Uses the same formula as CalculateGableLeft, so both gable ends report equal lengths,
        /// about 9.238 with the example values.
        /// </summary>
        public override double CalculateGableRight()
        {
            return
                Lengths[1] / Math.Cos(Angles[0].DegToRad()) +
                Lengths[2] / Math.Cos(Angles[1].DegToRad());
        }

        public List<SideBase> RidgeProperty
        {
            // Built on the first read, with count 1 and CalculateRidgeLength passed as a delegate.
            // The list is then kept until the setter replaces it, and the other Property getters
            // follow this pattern.
            get { return ridgeProperty ?? (ridgeProperty = this.CreatePropertyList<SideBase>(1, CalculateRidgeLength, this)); }
            set { ridgeProperty = value; }
        } private List<SideBase> ridgeProperty;
        public List<int> RidgeCount { get; set; }
        /// <summary>
        /// Every Sides getter in this class returns null, so callers must allow for null.
        /// </summary>
        public List<string> RidgeSides
        {
            get { return null; }
        }

        public List<SideBase> GutterProperty
        {
            get { return gutterProperty ?? (gutterProperty = this.CreatePropertyList<SideBase>(1, CalculateGutterLength, this)); }
            set { gutterProperty = value; }
        } private List<SideBase> gutterProperty;
        public List<int> GutterCount { get; set; }
        public List<string> GutterSides
        {
            get { return null; }
        }

        public List<SideBase> GableLeftProperty
        {
            get { return gableLeftProperty ?? (gableLeftProperty = this.CreatePropertyList<SideBase>(1, CalculateGableLeft, this)); }
            set { gableLeftProperty = value; }
        } private List<SideBase> gableLeftProperty;
        public List<SideBase> GableRightProperty
        {
            get { return gableRightProperty ?? (gableRightProperty = this.CreatePropertyList<SideBase>(1, CalculateGableRight, this)); }
            set { gableRightProperty = value; }
        } private List<SideBase> gableRightProperty;
        public List<int> GableLeftCount { get; set; }
        public List<int> GableRightCount { get; set; }
        public List<string> GableLeftSides
        {
            get { return null; }
        }
        public List<string> GableRightSides
        {
            get { return null; }
        }
    }
}
