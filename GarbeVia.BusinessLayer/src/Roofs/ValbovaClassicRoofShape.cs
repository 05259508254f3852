/*
 * Computes area, ridge, gutter and edge lengths for a roof described by two lengths and three
 * angles in degrees, each angle passed through DegToRad before any trigonometric call. Lengths and
 * Angles create zero-filled lists on first read, sized to the highest index the formulas use. Area
 * recalculates on every read until something assigns Area, which sets Sealed and pins the value.
 * The ridge, gutter and edge property lists are built on first read through CreatePropertyList,
 * each given the matching calculation method.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Roofs;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.BusinessLayer.Calculables;

namespace GarbeVia.BusinessLayer.Roofs
{
    [Serializable]
    public class ValbovaClassicRoofShape : RoofBase, IAreaCalculable, IRidge, IGutter, IEdge
    {
        /// <summary>
        /// A null assignment makes the next read rebuild the zero list, so indexing Lengths[1]
        /// cannot fail.
        /// </summary>
        public override List<double> Lengths { get => lengths ?? (lengths = new List<double> { 0, 0 }); set => lengths = value; }
        /// <summary>
        /// Angles[0] sets every rise; Angles[1] and Angles[2] turn that rise into a run at each
        /// end, so at the default zeros the ridge formula divides by tan(0).
        /// </summary>
        public override List<double> Angles { get => angles ?? (angles = new List<double> { 0, 0, 0 }); set => angles = value; }

        private List<double> lengths;
        private List<double> angles;

        public double Area
        {
            get
            {
                // While unsealed, each read also stores its result, so SealedArea always holds the
                // last computed value.
                return Sealed ? SealedArea : SealedArea = CalculateArea();
            }

            set
            {
                Sealed = true;
                SealedArea = value;
            }
        }

        private double SealedArea { get; set; }

        public override double CalculateArea()
        {
            // Parallel sides Lengths[0] and the ridge, height twice the slope depth
            // Lengths[1]/2/cos(Angles[0]). Example Lengths {10, 6}, all angles 45: ridge 10-3-3=4,
            // trapezoid 7*8.49≈59.40, plus two triangles of 12.73 gives 84.85, which is 60/cos 45.
            double TrapezoidArea = (Lengths[0] +
                                                        Lengths[0] - Math.Tan(Angles[0].DegToRad()) * (Lengths[1] / 2) / Math.Tan(Angles[1].DegToRad()) -
                                                        Math.Tan(Angles[0].DegToRad()) * Lengths[1] / 2 / Math.Tan(Angles[2].DegToRad()))/2 *
                                        (Lengths[1] / 2 / Math.Cos(Angles[0].DegToRad()) * 2);

            double TriangleArea1 = Lengths[1] * (Lengths[1] / 2 * Math.Tan(Angles[0].DegToRad())) / Math.Sin(Angles[2].DegToRad())/2;
            double TriangleArea2 = Lengths[1] * (Lengths[1] / 2 * Math.Tan(Angles[0].DegToRad())) / Math.Sin(Angles[1].DegToRad()) / 2;

            return  TrapezoidArea + TriangleArea1 +TriangleArea2;
        }

        public override double CalculateRidgeLength()
        {
            // Each subtracted term is the rise tan(Angles[0])*Lengths[1]/2 divided by one end
            // angle's tangent, giving that end's horizontal run; the result goes negative if the
            // runs exceed Lengths[0].
            return Lengths[0] - Math.Tan(Angles[0].DegToRad()) * Lengths[1] / 2 / Math.Tan(Angles[1].DegToRad()) - Math.Tan(Angles[0].DegToRad()) * Lengths[1] / 2 / Math.Tan(Angles[2].DegToRad());
        }

        public override double CalculateGutterLength()
        {
            return 2*(Lengths[0]+Lengths[1]);
        }

        public override double CalculateEdges()
        {
            // Each root is one sloped edge from its run and half of Lengths[1], doubled for two
            // edges per end; with Lengths[1]=6 at 45° each is √27≈5.20, total ≈20.78.
            return 2 * (
                Math.Sqrt(Math.Pow(Lengths[1]/2*(Math.Tan(Angles[0].DegToRad()) / Math.Sin(Angles[2].DegToRad())),2)+
                Math.Pow(Lengths[1]/2,2)) +
                Math.Sqrt(Math.Pow(Lengths[1] / 2 * (Math.Tan(Angles[0].DegToRad()) / Math.Sin(Angles[1].DegToRad())), 2) +
                Math.Pow(Lengths[1] / 2, 2))
                );
        }

        public List<SideBase> RidgeProperty
        {
            get => ridgeProperty ?? (ridgeProperty = this.CreatePropertyList<SideBase>(1, this.CalculateRidgeLength, this));
            set => ridgeProperty = value;
        }

        public List<int> RidgeCount { get; set; }

        public List<string> RidgeSides
        {
            get
            {
                return null;
            }
        }

        public List<SideBase> GutterProperty
        {
            get => gutterProperty ?? (gutterProperty = this.CreatePropertyList<SideBase>(1, this.CalculateGutterLength, this));
            set => gutterProperty = value;
        }

        public List<int> GutterCount { get; set; }

        public List<string> GutterSides
        {
            get
            {
                return null;
            }
        }

        public List<SideBase> EdgeProperty
        {
            get => edgeProperty ?? (edgeProperty = this.CreatePropertyList<SideBase>(1, this.CalculateEdges, this));
            set => edgeProperty = value;
        }

        public List<int> EdgeCount { get; set; }

        public List<string> EdgeSides
        {
            get
            {
                return null;
            }
        }

        private List<SideBase> ridgeProperty;
        private List<SideBase> gutterProperty;
        private List<SideBase> edgeProperty;
    }
}
