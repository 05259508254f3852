using System;
using System.Collections.Generic;
using System.Linq;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Calculables;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Roofs;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.BusinessLayer.Shapes;
using Xunit;

namespace GarbeVia.Tests
{
    public class GeometryTests
    {
        public GeometryTests()
        {
            Profile.Use();
        }

        // Expected values by hand: a slope is its plan depth / cos(pitch); cos 60° = 0.5, cos 45° = 0.7071.
        // Each row: lengths, angles, count → area (as the program reads it), subtractable area, ridge, gutter,
        // left + right gable, edges (hips), valleys.
        [Theory]
        [InlineData(typeof(SedlovaClassicRoofShape), new double[] { 10, 4, 4 }, new double[] { 60, 60 }, 1, 160, 0, 10, 20, 32, 0, 0)]
        [InlineData(typeof(SedlovaLRoofShape), new double[] { 10, 3, 3, 8, 3, 3, 5, 7 }, new double[] { 60, 60 }, 1, 162, 0, 12, 30, 24, 6.708, 6.708)]
        [InlineData(typeof(SedlovaTRoofShape), new double[] { 12, 3, 3, 6, 2, 4, 3, 4 }, new double[] { 60, 60 }, 1, 168, 0, 15, 26, 32, 0, 10)]
        // Hips at 45° on a 10 × 6 plan: area 60 / cos 45°, ridge 10 - 3 - 3, hips 4 × √(3² + 4.243²).
        [InlineData(typeof(ValbovaClassicRoofShape), new double[] { 10, 6 }, new double[] { 45, 45, 45 }, 1, 84.853, 0, 4, 32, 0, 20.785, 0)]
        // The L plan of 10 × 6 and 8 × 6 wings covers 72 m²; all at 45° → 72 / cos 45°.
        [InlineData(typeof(ValbovaLRoofShape), new double[] { 10, 6, 6, 8, 2, 4 }, new double[] { 45, 45, 45, 45 }, 1, 101.823, 0, 6, 36, 0, 25.981, 5.196)]
        [InlineData(typeof(ValbovaTRoofShape), new double[] { 12, 4, 6, 10, 4, 4, 4 }, new double[] { 45, 45, 45, 45 }, 1, 126.572, 0, 11, 44, 0, 27.713, 8.246)]
        [InlineData(typeof(PolovalbovaClassicRoofShape), new double[] { 10, 4, 3, 2, 1, 0 }, new double[] { 60, 45 }, 1, 78.828, 0, 8, 24, 24, 6.928, 0)]
        // 72 / cos 60° = 144, and each of the two 2 × 1 half hips turns 1 m² from 1 / cos 60° to 1 / cos 45°.
        [InlineData(typeof(PolovalbovaLRoofShape), new double[] { 10, 6, 6, 8, 2, 4, 2, 1 }, new double[] { 60, 60, 45, 45 }, 1, 142.828, 0, 10, 28, 16, 13.636, 6.708)]
        // The T plan covers 12 × 6 + 4 × 4 = 88 m²: 88 / cos 60° = 176, less 3 × (2 - 1.414) for the half hips.
        [InlineData(typeof(PolovalbovaTRoofShape), new double[] { 12, 4, 6, 10, 4, 4, 4, 2, 1 }, new double[] { 60, 60, 45, 45 }, 1, 174.243, 0, 16, 34, 20, 10.392, 10)]
        [InlineData(typeof(PultovaClassicRoofShape), new double[] { 10, 4 }, new double[] { 60 }, 1, 80, 0, 0, 10, 16, 0, 0)]
        [InlineData(typeof(PultovaLRoofShape), new double[] { 6, 3, 4, 4, 3, 2 }, new double[] { 60, 60 }, 1, 48, 0, 0, 8, 12, 0, 6.708)]
        // Apex 3 m above an 8 × 6 plan: faces 8 × 4.243 + 6 × 5, hips 4 × √(4² + 3² + 3²).
        [InlineData(typeof(StanovaClassicRoofShape), new double[] { 8, 6 }, new double[] { 45 }, 1, 63.941, 0, 0, 28, 0, 23.324, 0)]
        [InlineData(typeof(PultovyVikyrRoofShape), new double[] { 2, 1.5, 1, 2 }, new double[] { 0, 30 }, 3, 9, 6.928, 0, 2, 3, 0, 0)]
        [InlineData(typeof(PultovyLichobeznikovyVikyrRoofShape), new double[] { 2, 1.5, 1, 1, 0.5, 0.5 }, new double[] { 0, 30 }, 2, 4.5, 1.155, 0, 2, 0, 0, 0)]
        // Face (3 + 1) / 2 × 2 / cos 60° per dormer, cut the same plan / cos 30°; sides √(1² + 4²).
        [InlineData(typeof(TrapezovyVikyrRoofShape), new double[] { 3, 2, 1 }, new double[] { 60, 30 }, 2, 16, 9.238, 0, 3, 0, 8.246, 0)]
        [InlineData(typeof(StitovyVikyrRoofShape), new double[] { 4, 3 }, new double[] { 60, 30 }, 1, 12, 6.928, 3, 0, 8, 0, 10)]
        [InlineData(typeof(SedlovyVikyrRoofShape), new double[] { 4, 2, 3 }, new double[] { 60, 30 }, 1, 20, 11.547, 3, 4, 8, 0, 8.246)]
        [InlineData(typeof(ValbovyVikyrRoofShape), new double[] { 4, 2, 2, 1 }, new double[] { 60, 30, 45 }, 1, 18.828, 11.547, 2, 8, 0, 4.899, 8.246)]
        [InlineData(typeof(PolovalbovyVikyrRoofShape), new double[] { 4, 2, 3, 2, 1 }, new double[] { 60, 30, 45 }, 1, 19.414, 11.547, 2, 4, 4, 3.464, 8.246)]
        [InlineData(typeof(RectangularCutShape), new double[] { 1.2, 0.8 }, new double[0], 2, 0, 1.92, 0, 0, 0, 0, 0)]
        [InlineData(typeof(RectangleShape), new double[] { 6, 4 }, null, 3, 72, 0, 6, 6, 8, 4, 0)]
        [InlineData(typeof(TriangleShape), new double[] { 6, 4 }, null, 1, 12, 0, 6, 6, 0, 5, 5)]
        [InlineData(typeof(RightTriangleShape), new double[] { 3, 4 }, null, 1, 6, 0, 4, 4, 6, 5, 5)]
        [InlineData(typeof(TrapezoidShape), new double[] { 10, 4, 4, 3, 3 }, null, 1, 28, 0, 10, 10, 0, 5, 5)]
        [InlineData(typeof(ParallelogramShape), new double[] { 6, 3, 4 }, null, 1, 24, 0, 6, 6, 0, 5, 5)]
        [InlineData(typeof(OneSideTrapezoidShape), new double[] { 6, 3, 4 }, null, 1, 18, 0, 6, 6, 0, 5, 5)]
        [InlineData(typeof(TriangleBowWindowShape), new double[] { 4, 1, 4, 3 }, null, 1, 6.325, 0, 0, 0, 6.325, 5, 6.403)]
        public void ShapeMeasures(Type type, double[] lengths, double[] angles, int count, double area, double subtractable,
            double ridge, double gutter, double gables, double edges, double valleys)
        {
            var shape = (CalculableBase)Activator.CreateInstance(type);
            shape.Count = count;
            if (shape is RoofBase roof)
            {
                roof.Lengths = lengths.ToList();
                if (angles.Length > 0) roof.Angles = angles.ToList();
            }
            else
                ((ILength)shape).Lengths = lengths.ToList();

            Assert.Equal(area, ((IAreaCalculable)shape).Area, 3);
            Assert.Equal(subtractable, shape.SubtractableArea, 3);
            Assert.Equal(ridge, shape.CalculateRidgeLength(), 3);
            Assert.Equal(gutter, shape.CalculateGutterLength(), 3);
            Assert.Equal(gables, shape.CalculateGableLeft() + shape.CalculateGableRight(), 3);
            Assert.Equal(edges, shape.CalculateEdges(), 3);
            Assert.Equal(valleys, shape.CalculateValleys(), 3);
        }

        [Fact]
        public void HandEnteredValuesSealTheShape()
        {
            // Entering one side seals the whole roof: sides read before keep their value, and so does the area.
            var roof = new SedlovaClassicRoofShape { Lengths = new List<double> { 10, 4, 4 }, Angles = new List<double> { 60, 60 } };
            Assert.Equal(160, roof.Area, 3);
            Assert.Equal(10, roof.RidgeProperty[0].Value);
            roof.GutterProperty[0].Value = 25;
            roof.Lengths[0] = 20;
            Assert.True(roof.Sealed);
            Assert.Equal(new[] { 10d, 25d, 160d }, new[] { roof.RidgeProperty[0].Value, roof.GutterProperty[0].Value, Math.Round(roof.Area, 3) });

            var rectangle = new RectangleShape { Lengths = new List<double> { 6, 4 }, Count = 3 };
            rectangle.Area = 50;
            rectangle.Lengths[0] = 8;
            Assert.Equal(50, rectangle.Area);
        }

        // Wing spanned by Lengths[2] at 30° (hip offset 3, ridge 4): 7 × 3.464 + 4 × 3.464 + 6 × 1.732 / 0.5 / 2 = 48.497;
        // wing spanned by Lengths[1] at 60° (ridge 2): 5 × 6 + 2 × 6 + 6 × 5.196 / 0.866 / 2 = 60.
        [Fact]
        public void LHipRoofUsesEachWingsOwnPitch()
        {
            var roof = new ValbovaLRoofShape { Lengths = new List<double> { 10, 6, 6, 8, 2, 4 }, Angles = new List<double> { 30, 60, 60, 30 } };

            Assert.Equal(108.497, roof.Area, 3);
        }

        // The mono-pitch left edge tile is the customer's own entry for 5.3, at least one on a mono-pitch roof;
        // 5.4's entry (7) does not leak into it.
        [Theory]
        [InlineData(2, 2)]
        [InlineData(0, 1)]
        public void MonoPitchLeftEdgeTileReadsItsOwnEntry(double entered, double expected)
        {
            Order order = Settings.GetDefaultOrder();
            order.Roof = new PultovaClassicRoofShape { Lengths = new List<double> { 10, 4 }, Angles = new List<double> { 30 } };
            order.GetProductReferenceByCatalogNumber("5.3").UnitCount = entered;
            order.GetProductReferenceByCatalogNumber("5.4").UnitCount = 7;

            var calculation = ServicesRepository.Current.GetService<ICalculationService>()
                .GetCalculation(order.GetProductReferenceByCatalogNumber("5.3"));

            Assert.Equal(expected, calculation.PerformCalculation(order));
        }
    }
}
