using System.Collections.Generic;
using System.Linq;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Exceptions;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Roofs;
using GarbeVia.BusinessLayer.Services;
using Xunit;

namespace GarbeVia.Tests
{
    public class CalculationTests
    {
        public CalculationTests()
        {
            Profile.Use();
        }

        /// <summary>
        /// The default order (simplified, roof angle 45°, snow scheme A, 2 % reserve, 9.1 wanted) with a gable
        /// roof of ridge 10 and two slopes of 4 m plan depth at 45°, as wizard page 18 calculates it.
        /// </summary>
        private static Order GableRoofOrder()
        {
            Order order = Settings.GetDefaultOrder();
            order.Roof = new SedlovaClassicRoofShape { Lengths = new List<double> { 10, 4, 4 }, Angles = new List<double> { 45, 45 } };
            return order;
        }

        private static double UnitCount(Order order, string catalogNumber)
        {
            return order.GetProductReferenceByCatalogNumber(catalogNumber).UnitCount;
        }

        [Fact]
        public void CalculatesTheOrdersItemQuantities()
        {
            Order order = GableRoofOrder();
            order.SetDoesWantForProductByCatalogNumber("7.3", false);
            order.GetProductReferenceByCatalogNumber("7.3").UnitCount = 5;
            // Wizard page 8's snow bar row (9.4) ticked with 11.5 m and 24 pieces.
            order.SetDoesWantForProductByCatalogNumber("9.4", true);
            order.BrickSchemeMeters = 11.5;
            order.BrickSchemePieces = 24;

            ServicesRepository.Current.GetService<ICalculationService>().PerformCalculations(ref order);

            // 1.1: area 2 × 10 × 4 / cos 45° = 113.137; 113.137 × 9.97 × 1.02 = 1150.536, less the edge tiles
            // 2 × (⌈11.314 / 0.34⌉ + 2) = 72, the vent tiles 2 × 10 - 1 = 19 and the snow tiles 113.137 × 1.4 = 158.392
            // → 901.144, rounded up.
            Assert.Equal(902, UnitCount(order, "1.1"));
            // 3.1 ridge pieces: ⌈10 × 3⌉ + 1; 7.2 eave grille: 2 × 10 m of gutter + 2.
            Assert.Equal(31, UnitCount(order, "3.1"));
            Assert.Equal(22, UnitCount(order, "7.2"));
            Assert.Equal(0, UnitCount(order, "7.3"));
            // 9.3 snow guard tiles: the pieces; 9.4 snow bar: the meters rounded up.
            Assert.Equal(24, UnitCount(order, "9.3"));
            Assert.Equal(12, UnitCount(order, "9.4"));
        }

        [Fact]
        public void FailingRuleIsReportedWithItsCatalogueNumber()
        {
            // Rule 13.7 (glue) reads the entry of foil 13.6, which this price list lacks; the other rules
            // still get their counts.
            Order order = GableRoofOrder();
            order.Pricelist.Products.RemoveAll(product => product.CatalogNumber == "13.6");

            var error = Assert.Throws<CalculationException>(
                () => ServicesRepository.Current.GetService<ICalculationService>().PerformCalculations(ref order));

            Assert.Equal(new[] { "13.7" }, error.FailedProducts.Select(product => product.CatalogNumber));
            Assert.Equal(22, UnitCount(order, "7.2"));
        }
    }
}
