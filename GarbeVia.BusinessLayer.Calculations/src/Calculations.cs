/*
 * Computes the quantity of each roofing item for an Order, one public static method per catalog
 * number, each tagged with a CatalogNumber attribute and returning a double. Quantities come from
 * three sources: the geometry of the order's positive and negative surfaces (areas and ridge,
 * edge, valley, gutter, gable and board lengths), the UnitCount already entered on a product, and
 * fixed per-roof-shape tables used for simplified orders. Several methods build on others. The
 * base tile count subtracts the other tile counts, the nail counts reuse the ridge piece counts,
 * and the pallet count reads stored UnitCount values back through GetCount. The static
 * CalculateExactFoilConsumption flag is state shared by every caller, and it changes how the foil
 * methods measure area.
 */
using GarbeVia.BusinessLayer.Calculables;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Roofs;
using GarbeVia.BusinessLayer.Sides;
using System;
using System.Linq;

namespace GarbeVia.BusinessLayer.Calculations
{
    /// <summary>
    /// All members are static, so nothing is kept between calls except the
    /// CalculateExactFoilConsumption flag. Every result depends only on the Order passed in and on
    /// that flag.
    /// </summary>
    public class Calculations
    {
        /// <summary>
        /// Process-wide switch read by the area-based foil methods (13.1–13.7 and 13.14–13.17). It
        /// takes effect only together with OrderTypes.SpecifyingSurfacesAndEdgesOrder. In that case
        /// the positive area counts only surfaces whose Foil flag is true, and SubtractableArea is
        /// no longer deducted. Changing it affects every later calculation in the process.
        /// </summary>
        public static bool CalculateExactFoilConsumption { get; set; }

        #region 1 - Roszírka za taškovou krytinu.

        /// <summary>
        /// Base tile count: net roof area times a per-square-metre factor chosen by RoofAngle, plus
        /// BrickReservePercentage percent of that, minus the pieces counted by eight other tile
        /// methods. The result is not rounded, so it can be fractional. For example, 100 m² at 25°
        /// with a 5 % reserve gives 1006.7 + 50.335 = 1057.035 before the subtraction.
        /// </summary>
        [CatalogNumber("1.1")]
        public static double ZakladniTasky(Order objednavka)
        {
            // Stays 0 only if none of the three angle bands matches.
            double ret = 0D;
            double roofval;
            // Simplified orders deduct each positive shape's own SubtractableArea. Every other
            // order type deducts the total area of the negative surfaces instead.
            if (objednavka.OrderType == OrderTypes.SimplifiedOrder)
                roofval = objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area - shape.SubtractableArea);
            else
                roofval = objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area) - objednavka.NegativeSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area);

            // The three bands are <22, 22 up to but not including 30, and ≥30. The tests do not
            // overlap, so at most one assignment runs.
            if (objednavka.RoofAngle < 22)
                ret = (roofval * 10.382) + (roofval * 10.382 / 100 * objednavka.BrickReservePercentage);
            if (objednavka.RoofAngle >= 22 && objednavka.RoofAngle < 30)
                ret = (roofval * 10.067) + (roofval * 10.067 / 100 * objednavka.BrickReservePercentage);
            if (objednavka.RoofAngle >= 30)
                ret = (roofval * 9.97) + (roofval * 9.97 / 100 * objednavka.BrickReservePercentage);
            // The half-tile count from TaskaPulena enters at half weight, so every two half tiles
            // reduce the base count by one. Because TaskaProtisnehova is subtracted here, the
            // snow-scheme tiles lower the base count only when item 9.1 is marked as wanted.
            double ret1 = ret - (TaskaOkrajovaLeva(objednavka) + TaskaOkrajovaPrava(objednavka) + TaskaVetraci(objednavka) + TaskaPultovaZakladni(objednavka)
                + (TaskaPulena(objednavka) / 2) + TaskaLomenaZakladni(objednavka) + TaskaUzlabniZakladni(objednavka)
                + TaskaProtisnehova(objednavka));
            return ret1;
        }

        /// <summary>
        /// Half-tile count: three pieces per metre of all edge and valley lengths on the positive
        /// surfaces, with no rounding. For example, 4 m of edges and 2 m of valleys give (2 + 4) ×
        /// 3 = 18.
        /// </summary>
        [CatalogNumber("1.2")]
        public static double TaskaPulena(Order objednavka)
        {
            double retS = objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(shape => shape.EdgeProperty.Sum(edge => edge.Value));
            double retV = objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(shape => shape.ValleyProperty.Sum(edge => edge.Value));
            return (retV + retS) * 3;
        }

        /// <summary>
        /// Left gable tiles: each left gable side is divided by a spacing picked from the angle and
        /// rounded up. The per-side counts are summed, and 2 is added when anything was counted.
        /// For example, a 5 m side at 25° gives 5 / 0.33 = 15.15, which rounds up to 16; the total
        /// is then 18.
        /// </summary>
        [CatalogNumber("2.1")]
        public static double TaskaOkrajovaLeva(Order objednavka)
        {
            double ret = 0;
            foreach (IGable item in objednavka.PositiveSurfaces.SafeCast<IGable>())
            {
                // In simplified orders the angle comes from the shape's first Angles entry, so
                // every IGable surface must be a RoofBase with at least one angle. Other order
                // types use the order-wide RoofAngle.
                double angle = objednavka.OrderType == OrderTypes.SimplifiedOrder ? ((RoofBase)item).Angles[0] : objednavka.RoofAngle;
                foreach (SideBase i in item.GableLeftProperty)
                {
                    double _length = i.Value;
                    double _count = 0;
                    // Rounding happens per side, so two 2.5 m sides at 35° give 8 + 8 = 16 rather
                    // than the ceiling of 5 / 0.34, which is 15.
                    if (angle < 22)
                        _count = Math.Ceiling(_length / 0.32);
                    if (angle >= 22 && angle < 30)
                        _count = Math.Ceiling(_length / 0.33);
                    if (angle >= 30)
                        _count = Math.Ceiling(_length / 0.34);
                    ret += _count;
                }
            }
            // A roof with no gable sides, or only zero-length ones, returns 0 and does not receive
            // the two extra pieces.
            return ret != 0 ? ret + 2 : 0;
        }

        /// <summary>
        /// Mirror of TaskaOkrajovaLeva that walks GableRightProperty. It uses the same spacings,
        /// the same per-side rounding and the same +2 only when the sum is non-zero.
        /// </summary>
        [CatalogNumber("2.2")]
        public static double TaskaOkrajovaPrava(Order objednavka)
        {
            double ret = 0;
            foreach (IGable item in objednavka.PositiveSurfaces.SafeCast<IGable>())
            {
                // Here the shape is converted with 'as'. In simplified orders, a gable surface
                // that is not a RoofBase therefore yields null before Angles is read.
                double angle = objednavka.OrderType == OrderTypes.SimplifiedOrder ? ((item as RoofBase).Angles[0]) : objednavka.RoofAngle;
                foreach (SideBase i in item.GableRightProperty)
                {
                    double _length = i.Value;
                    double _count = 0;
                    if (angle < 22)
                        _count = Math.Ceiling(_length / 0.32);
                    if (angle >= 22 && angle < 30)
                        _count = Math.Ceiling(_length / 0.33);
                    if (angle >= 30)
                        _count = Math.Ceiling(_length / 0.34);
                    ret += _count;
                }
            }
            return ret != 0 ? ret + 2 : 0;
        }

        /// <summary>
        /// Ridge caps: every ridge and every edge segment needs three pieces per metre rounded up,
        /// plus one. For example, a 7.2 m ridge gives 21.6, which rounds up to 22, plus 1 = 23.
        /// Even a zero-length segment still contributes 1.
        /// </summary>
        [CatalogNumber("3.1")]
        public static double Hrebenac(Order objednavka)
        {
            double retH = objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(shape => shape.RidgeProperty.Sum(edge => (Math.Ceiling(edge.Value * 3)) + 1));
            double retSN = objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(shape => shape.EdgeProperty.Sum(edge => (Math.Ceiling(edge.Value * 3)) + 1));
            return retH + retSN;
        }

        /// <summary>
        /// End ridge caps. In detailed orders, this is the number of edge segments minus the left
        /// and right end pieces the user entered under 3.3 and 3.4. In simplified orders it is
        /// looked up from the roof shape, plus two for each dormer of the three listed types.
        /// </summary>
        [CatalogNumber("3.2")]
        public static double HrebenacKoncovy(Order objednavka)
        {
            double ret;
            if (objednavka.OrderType != OrderTypes.SimplifiedOrder)
            {
                // Count is summed per edge-bearing surface, so the value is the number of edge
                // entries, not their length.
                double retSN = objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(shape => shape.EdgeProperty.Count);
                ret = retSN - HrebenacKoncovyLev(objednavka) - HrebenacKoncovyVitr(objednavka);
            }
            else
            {
                // If the roof matches none of the listed types the base stays 0, so only the
                // dormers can add to it. For example, ValbovaLRoofShape with two TrapezovyVikyr
                // dormers gives 5 + 2 + 2 = 9.
                int res = 0;

                if (objednavka.Roof is SedlovaLRoofShape) res = 1;
                if (objednavka.Roof is ValbovaClassicRoofShape) res = 4;
                if (objednavka.Roof is ValbovaLRoofShape) res = 5;
                if (objednavka.Roof is ValbovaTRoofShape) res = 6;
                if (objednavka.Roof is PolovalbovaClassicRoofShape) res = 4;
                if (objednavka.Roof is PolovalbovaLRoofShape) res = 5;
                if (objednavka.Roof is PolovalbovaTRoofShape) res = 6;
                if (objednavka.Roof is StanovaClassicRoofShape) res = 4;

                foreach (RoofBase item in objednavka.BowWindows)
                {
                    if (item is TrapezovyVikyrRoofShape) res += 2;
                    if (item is ValbovyVikyrRoofShape) res += 2;
                    if (item is PolovalbovyVikyrRoofShape) res += 2;
                }
                ret = res;
            }

            return ret;
        }

        /// <summary>
        /// Pass-through: returns the UnitCount of the pricelist product with catalog number 3.3, or
        /// 0 when the pricelist has no such entry. HrebenacKoncovy subtracts this value.
        /// </summary>
        [CatalogNumber("3.3")]
        public static double HrebenacKoncovyLev(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.3");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 3.4 UnitCount, also subtracted inside HrebenacKoncovy. A missing
        /// entry gives 0.
        /// </summary>
        [CatalogNumber("3.4")]
        public static double HrebenacKoncovyVitr(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.4");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 3.5 UnitCount. It returns 0 when no product with that catalog number
        /// exists in the pricelist.
        /// </summary>
        [CatalogNumber("3.5")]
        public static double HrebenacKrizovyX(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.5");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Detailed orders take the entered 3.6 UnitCount. Simplified orders use a fixed count per
        /// roof shape, and shapes outside the list get 0.
        /// </summary>
        [CatalogNumber("3.6")]
        public static double HrebenacKrizovyY(Order objednavka)
        {
            if (objednavka.OrderType != OrderTypes.SimplifiedOrder)
            {
                Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.6");
                if (res == null)
                    return 0;
                else
                    return res.UnitCount;
            }
            else
            {
                int res = 0;

                if (objednavka.Roof is SedlovaLRoofShape) res = 1;
                if (objednavka.Roof is ValbovaClassicRoofShape) res = 2;
                if (objednavka.Roof is ValbovaLRoofShape) res = 3;
                if (objednavka.Roof is ValbovaTRoofShape) res = 3;
                if (objednavka.Roof is PolovalbovaClassicRoofShape) res = 2;
                if (objednavka.Roof is PolovalbovaLRoofShape) res = 3;
                if (objednavka.Roof is PolovalbovaTRoofShape) res = 3;

                return res;
            }
        }

        /// <summary>
        /// Detailed orders take the entered 3.7 UnitCount. Simplified orders get 1 only for the
        /// three T-shaped roofs and 0 otherwise.
        /// </summary>
        [CatalogNumber("3.7")]
        public static double HrebenacKrizovyT(Order objednavka)
        {
            if (objednavka.OrderType != OrderTypes.SimplifiedOrder)
            {
                Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.7");
                if (res == null)
                    return 0;
                else
                    return res.UnitCount;
            }
            else
            {
                int res = 0;

                if (objednavka.Roof is SedlovaTRoofShape) res = 1;
                if (objednavka.Roof is ValbovaTRoofShape) res = 1;
                if (objednavka.Roof is PolovalbovaTRoofShape) res = 1;

                return res;
            }

        }

        /// <summary>
        /// Ridge batten holders: each ridge segment gets ceil(length / 0.9) + 1 pieces, or 0 when
        /// that ceiling is 0. The second sum then adds one more per ridge segment. For example, a 4
        /// m ridge gives 4.44 rounded up to 5, +1 = 6, and +1 from Count makes 7. A zero-length
        /// segment still yields 1 through Count.
        /// </summary>
        [CatalogNumber("3.8")]
        public static double DrzakHrebenoveLate(Order objednavka)
        {
            double ret = objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(item =>
                item.RidgeProperty.Sum(edge => ((Math.Ceiling(edge.Value / 0.9)) == 0) ? 0 : ((Math.Ceiling(edge.Value / 0.9)) + 1)))
                + objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(item =>
                item.RidgeProperty.Count);
            return ret;
        }

        /// <summary>
        /// Clip count follows the cap counts: ridge caps plus end caps, plus 2 when that total is
        /// not zero. Both called methods are evaluated on every call.
        /// </summary>
        [CatalogNumber("3.9")]
        public static double PrichytkaHrebenace(Order objednavka)
        {
            double retHr = Hrebenac(objednavka);
            double retherKo = HrebenacKoncovy(objednavka);
            double ret = retHr + retherKo;
            return ret != 0 ? ret + 2 : 0;
        }

        /// <summary>
        /// One holder per started 0.9 m of each ridge and each edge segment, rounded per segment,
        /// plus 2 when any were counted. For example, ridges of 4 m and 1 m give 5 + 2 = 7, and the
        /// result is 9.
        /// </summary>
        [CatalogNumber("3.10")]
        public static double DrzakHrebenoveLateSVrutem(Order objednavka)
        {
            double retHrebr = objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(item =>
                item.RidgeProperty.Sum(edge => (Math.Ceiling(edge.Value / 0.9))));
            double retHrain = objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item =>
                item.EdgeProperty.Sum(edge => (Math.Ceiling(edge.Value / 0.9))));
            double ret = retHrain + retHrebr;
            return ret != 0 ? (ret) + 2 : 0;
        }

        /// <summary>
        /// Computes exactly the same value as DrzakHrebenoveLateSVrutem (3.10) from the same ridge
        /// and edge lengths.
        /// </summary>
        [CatalogNumber("3.11")]
        public static double DrzakHrebenoveLateANarozniLate(Order objednavka)
        {
            double retHr = objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(item =>
                item.RidgeProperty.Sum(edge => (Math.Ceiling(edge.Value / 0.9))));
            double retSN = objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item =>
                item.EdgeProperty.Sum(edge => (Math.Ceiling(edge.Value / 0.9))));
            double ret = retSN + retHr;
            return ret != 0 ? (ret) + 2 : 0;
        }

        /// <summary>
        /// Roll length: total ridge plus edge length with 1 % added, rounded up, plus 1 when the
        /// result is not zero. For example, 20 m gives 20.2, which rounds up to 21, and the result
        /// is 22.
        /// </summary>
        [CatalogNumber("3.12")]
        public static double UniverzalniPasToprollHlinikovy(Order objednavka)
        {
            double retH = objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(item =>
                item.RidgeProperty.Sum(edge => edge.Value));
            double retSN = objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item =>
                item.EdgeProperty.Sum(edge => edge.Value));
            double ret = Math.Ceiling((retSN + retH) * 1.01);
            return ret != 0 ? ret + 1 : 0;
        }

        /// <summary>
        /// Like the roll items but without the 1 % allowance. For example, 20.3 m rounds up to 21,
        /// and adding 1 gives 22.
        /// </summary>
        [CatalogNumber("3.13")]
        public static double KartacovaListaUniverzalni(Order objednavka)
        {
            double retHr = objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(item =>
                item.RidgeProperty.Sum(edge => edge.Value));
            double retSN = objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item =>
                item.EdgeProperty.Sum(edge => edge.Value));
            double ret = Math.Ceiling(retSN + retHr);
            return ret != 0 ? ret + 1 : 0;
        }

        /// <summary>
        /// Same formula as UniverzalniPasToprollHlinikovy: total ridge and edge length × 1.01,
        /// rounded up, + 1.
        /// </summary>
        [CatalogNumber("3.14")]
        public static double UniverzalniPasEkorollHlinikovy(Order objednavka)
        {
            double retH = objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(item =>
                item.RidgeProperty.Sum(edge => edge.Value));
            double retSN = objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item =>
                item.EdgeProperty.Sum(edge => edge.Value));
            double ret = Math.Ceiling((retSN + retH) * 1.01);
            return ret != 0 ? ret + 1 : 0;
        }

        /// <summary>
        /// Detailed orders take the entered 3.15 UnitCount. Simplified orders use 2 for the classic
        /// and L saddle shapes, 3 for the T shape and 0 for all other shapes. The value also feeds
        /// HrebikFeZn28X70.
        /// </summary>
        [CatalogNumber("3.15")]
        public static double HrebenovaUcpavka(Order objednavka)
        {
            if (objednavka.OrderType != OrderTypes.SimplifiedOrder)
            {
                Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.15");
                if (res == null)
                    return 0;
                else
                    return res.UnitCount;
            }
            else
            {
                int res = 0;

                if (objednavka.Roof is SedlovaClassicRoofShape) res = 2;
                if (objednavka.Roof is SedlovaLRoofShape) res = 2;
                if (objednavka.Roof is SedlovaTRoofShape) res = 3;

                return res;
            }
        }

        /// <summary>
        /// Pass-through of the 3.16 UnitCount. It gives 0 when the pricelist has no 3.16 product.
        /// </summary>
        [CatalogNumber("3.16")]
        public static double HrebenovaUcpavkaSlunecnice(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.16");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 3.17 UnitCount. It gives 0 when the entry is absent.
        /// </summary>
        [CatalogNumber("3.17")]
        public static double HrebenovaUcpavkaHolubice(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.17");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Same length formula as the other ridge rolls: (ridge + edge length) × 1.01, rounded up,
        /// + 1, and 0 for a roof without ridges or edges.
        /// </summary>
        [CatalogNumber("3.18")]
        public static double UniverzalniPasAlrollCelohlinikovy(Order objednavka)
        {
            double retH = objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(item =>
                item.RidgeProperty.Sum(edge => edge.Value));
            double retSN = objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item =>
                item.EdgeProperty.Sum(edge => edge.Value));
            double ret = Math.Ceiling((retSN + retH) * 1.01);
            return ret != 0 ? ret + 1 : 0;
        }

        /// <summary>
        /// Same formula as UniverzalniPasAlrollCelohlinikovy, read from the same ridge and edge
        /// properties.
        /// </summary>
        [CatalogNumber("3.19")]
        public static double UniverrzalniPasBetarollCelomedeny(Order objednavka)
        {
            double retH = objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(item =>
                item.RidgeProperty.Sum(edge => edge.Value));
            double retSN = objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item =>
                item.EdgeProperty.Sum(edge => edge.Value));
            double ret = Math.Ceiling((retSN + retH) * 1.01);
            return ret != 0 ? ret + 1 : 0;
        }

        /// <summary>
        /// Pass-through of the 3.20 UnitCount from the pricelist, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("3.20")]
        public static double HrebenovyOkrasnyPrvekVezicka(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.20");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 3.21 UnitCount from the pricelist, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("3.21")]
        public static double HrebenovyOkrasnyPrvekHrdlicky(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.21");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 3.22 UnitCount from the pricelist, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("3.22")]
        public static double HrebenovaUcpavkaSlunce(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.22");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 3.23 UnitCount from the pricelist, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("3.23")]
        public static double HrebenovaUcpavkaHrozen(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.23");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Unlike its neighbours, this method finds the product through the order's
        /// GetProductReferenceByCatalogNumber rather than the pricelist list. It returns 0 when
        /// that lookup gives null.
        /// </summary>
        [CatalogNumber("3.24")]
        public static double PritlacnyValecek(Order objednavka)
        {
            Product res = objednavka.GetProductReferenceByCatalogNumber("3.24");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 3.25 UnitCount from the pricelist, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("3.25")]
        public static double HrebenovyOkrasnyPrvekKohout(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "3.25");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Valley strips: the total valley length is divided by 1.9 and rounded up once, not per
        /// valley. For example, valleys of 3 m and 2 m give 5 / 1.9 = 2.63, which rounds up to 3.
        /// </summary>
        [CatalogNumber("4.1")]
        public static double MedenyPasUzlabniSeStredovouDrazkou(Order objednavka)
        {
            return Math.Ceiling(objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item =>
                item.ValleyProperty.Sum(edge => edge.Value)) / 1.9);
        }

        /// <summary>
        /// Same calculation as MedenyPasUzlabniSeStredovouDrazkou: the total valley length divided
        /// by 1.9, rounded up.
        /// </summary>
        [CatalogNumber("4.2")]
        public static double HlinikovyPasUzlabniSeStredovouDrazkou(Order objednavka)
        {
            return Math.Ceiling(objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item =>
                item.ValleyProperty.Sum(edge => edge.Value)) / 1.9);
        }

        /// <summary>
        /// Two pieces per metre of total valley length, rounded up, plus 2 when there is any
        /// valley. For example, 3.3 m gives 6.6, which rounds up to 7, and the result is 9.
        /// </summary>
        [CatalogNumber("4.3")]
        public static double TesniciListaUzlabni(Order objednavka)
        {
            double ret = Math.Ceiling(objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item =>
                item.ValleyProperty.Sum(edge => edge.Value)) * 2);
            return ret != 0 ? ret + 2 : 0;
        }

        /// <summary>
        /// Detailed orders use the entered 4.4 UnitCount via GetProductReferenceByCatalogNumber.
        /// Simplified orders get 1 for L-shaped roofs, 2 for T-shaped roofs and 0 for every other
        /// shape.
        /// </summary>
        [CatalogNumber("4.4")]
        public static double TesniciPasUzlabni(Order objednavka)
        {
            if (objednavka.OrderType != OrderTypes.SimplifiedOrder)
            {
                Product res = objednavka.GetProductReferenceByCatalogNumber("4.4");
                if (res == null)
                    return 0;
                else
                    return res.UnitCount;
            }
            else
            {
                int res = 0;

                if (objednavka.Roof is SedlovaLRoofShape) res = 1;
                if (objednavka.Roof is SedlovaTRoofShape) res = 2;
                if (objednavka.Roof is ValbovaLRoofShape) res = 1;
                if (objednavka.Roof is ValbovaTRoofShape) res = 2;
                if (objednavka.Roof is PolovalbovaLRoofShape) res = 1;
                if (objednavka.Roof is PolovalbovaTRoofShape) res = 2;

                return res;
            }
        }

        /// <summary>
        /// Mono-pitch tiles: for each board-bearing surface, the summed board length is divided by
        /// the tile width for the product family and rounded up per surface. Families whose name
        /// contains "BETA" (a case-sensitive match) use 0.301; all others use 0.302. For example, 6
        /// m non-BETA gives 19.87, which rounds up to 20.
        /// </summary>
        [CatalogNumber("5.1")]
        public static double TaskaPultovaZakladni(Order objednavka)
        {
            double ret = 0;
            foreach (IBoard item in objednavka.PositiveSurfaces.SafeCast<IBoard>())
            {
                if (objednavka.ProductFamily.Name.Contains("BETA"))
                    ret += Math.Ceiling(item.BoardProperty.Sum(edge => edge.Value) / 0.301);
                else
                    ret += Math.Ceiling(item.BoardProperty.Sum(edge => edge.Value) / 0.302);
            }
            return ret;
        }

        /// <summary>
        /// Adds one half tile for each board surface whose last row is between a quarter and three
        /// quarters of a tile short. For example, 5.9 / 0.302 = 19.536, so the gap to 20 is 0.464
        /// and a half tile is counted. For 6 / 0.302 the gap is 0.132, so none is added. A gap of
        /// exactly 0.25 or 0.75 is excluded.
        /// </summary>
        [CatalogNumber("5.2")]
        public static double TaskaPultovaPulena(Order objednavka)
        {
            double ret = 0;
            foreach (IBoard item in objednavka.PositiveSurfaces.SafeCast<IBoard>())
            {
                double num;
                if (objednavka.ProductFamily.Name.Contains("BETA"))
                {
                    num = Math.Ceiling(item.BoardProperty.Sum(edge => edge.Value) / 0.301) - item.BoardProperty.Sum(edge => edge.Value) / 0.301;
                    if (num < 0.75 && num > 0.25) { ret++; }
                }
                else
                {
                    num = Math.Ceiling(item.BoardProperty.Sum(edge => edge.Value) / 0.302) - item.BoardProperty.Sum(edge => edge.Value) / 0.302;
                    if (num < 0.75 && num > 0.25) { ret++; }
                }
            }
            return ret;
        }

        [CatalogNumber("5.3")]
        public static double TaskaPultovaOkrajovaLeva(Order objednavka)
        {
            // The lookup result is used without a null check, so the order must contain an entry
            // for 5.3.
            Product _pultova = objednavka.GetProductReferenceByCatalogNumber("5.3");

            // When a simplified mono-pitch roof (classic or L) has no count entered, at least one
            // edge tile is supplied. Any entered count, and every other roof or order type,
            // returns the entered UnitCount unchanged.
            if ((objednavka.OrderType == OrderTypes.SimplifiedOrder) && ((objednavka.Roof is PultovaLRoofShape) || (objednavka.Roof is PultovaClassicRoofShape)) && _pultova.UnitCount == 0)
                return 1;
            else
                return _pultova.UnitCount;

        }

        /// <summary>
        /// Right-hand counterpart of 5.3 with the same minimum of one for simplified mono-pitch
        /// roofs. The order must likewise contain a 5.4 entry, since the lookup is dereferenced
        /// directly.
        /// </summary>
        [CatalogNumber("5.4")]
        public static double TaskaPultovaOkrajovaPrava(Order objednavka)
        {
            Product _pultova = objednavka.GetProductReferenceByCatalogNumber("5.4");

            if ((objednavka.OrderType == OrderTypes.SimplifiedOrder) && ((objednavka.Roof is PultovaLRoofShape) || (objednavka.Roof is PultovaClassicRoofShape)) && _pultova.UnitCount == 0)
                return 1;
            else
                return _pultova.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 5.5 UnitCount from the pricelist, or 0 when no such product exists.
        /// </summary>
        [CatalogNumber("5.5")]
        public static double HrebenovyTesniciPrvek(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "5.5");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Treats the entered 6.1 UnitCount as a length and converts it to tiles with the same
        /// family-dependent width as 5.1. For example, 3 with a non-BETA family gives 9.93, which
        /// rounds up to 10. ZakladniTasky subtracts this value.
        /// </summary>
        [CatalogNumber("6.1")]
        public static double TaskaLomenaZakladni(Order objednavka)
        {
            double ret = 0;
            Product tasky = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "6.1");
            if (tasky == null) return 0;
            if (objednavka.ProductFamily.Name.Contains("BETA"))
                ret = Math.Ceiling(tasky.UnitCount / 0.301);
            else
                ret = Math.Ceiling(tasky.UnitCount / 0.302);
            return ret;
        }

        /// <summary>
        /// Returns 0 or 1: one half tile when the 6.1 length leaves a last-row gap strictly between
        /// 0.25 and 0.75 of a tile. The 6.1 entry must exist, because its UnitCount is read without
        /// a null check.
        /// </summary>
        [CatalogNumber("6.2")]
        public static double TaskaLomenaPulena(Order objednavka)
        {
            Product tasky = objednavka.GetProductReferenceByCatalogNumber("6.1");
            if (tasky.UnitCount == 0) return 0;
            double ret = 0;
            double num;
            if (objednavka.ProductFamily.Name.Contains("BETA"))
            {
                num = Math.Ceiling(tasky.UnitCount / 0.301) - tasky.UnitCount / 0.301;
                if (num < 0.75 && num > 0.25) { ret = 1; }
            }
            else
            {
                num = Math.Ceiling(tasky.UnitCount / 0.302) - tasky.UnitCount / 0.302;
                if (num < 0.75 && num > 0.25) { ret = 1; }
            }
            return ret;
        }

        /// <summary>
        /// Pass-through of the 6.3 UnitCount, or 0 when the pricelist lacks the entry.
        /// </summary>
        [CatalogNumber("6.3")]
        public static double TaskaLomenaOkrajovaLeva(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "6.3");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 6.4 UnitCount, or 0 when the pricelist lacks the entry.
        /// </summary>
        [CatalogNumber("6.4")]
        public static double TaskaLomenaOkrajovaPrava(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "6.4");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Converts the entered 6.5 UnitCount to tiles by dividing by 0.301 or 0.302 and rounding
        /// up. It returns 0 when the pricelist has no 6.5 product. ZakladniTasky subtracts the
        /// result.
        /// </summary>
        [CatalogNumber("6.5")]
        public static double TaskaUzlabniZakladni(Order objednavka)
        {
            double ret = 0;
            Product tasky = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "6.5");
            if (tasky == null) return 0;
            if (objednavka.ProductFamily.Name.Contains("BETA"))
                ret = Math.Ceiling(tasky.UnitCount / 0.301);
            else
                ret = Math.Ceiling(tasky.UnitCount / 0.302);
            return ret;
        }

        /// <summary>
        /// The entered 6.5 count only acts as an on/off switch here. The half tiles themselves come
        /// from the valley geometry: one per valley surface whose total valley length leaves a gap
        /// strictly between 0.25 and 0.75 of a tile. The 6.5 entry must exist.
        /// </summary>
        [CatalogNumber("6.6")]
        public static double TaskaUzlabniPulena(Order objednavka)
        {
            double ret;
            if (objednavka.GetProductReferenceByCatalogNumber("6.5").UnitCount == 0)
                ret = 0;
            else
            {
                ret = 0;
                double num;
                foreach (IValley item in objednavka.PositiveSurfaces.SafeCast<IValley>())
                {
                    if (objednavka.ProductFamily.Name.Contains("BETA"))
                    {
                        num = Math.Ceiling(item.ValleyProperty.Sum(edge => edge.Value) / 0.301) - item.ValleyProperty.Sum(edge => edge.Value) / 0.301;
                        if (num < 0.75 && num > 0.25) { ret++; }
                    }
                    else
                    {
                        num = Math.Ceiling(item.ValleyProperty.Sum(edge => edge.Value) / 0.302) - item.ValleyProperty.Sum(edge => edge.Value) / 0.302;
                        if (num < 0.75 && num > 0.25) { ret++; }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Pass-through of the 6.7 UnitCount from the pricelist, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("6.7")]
        public static double TaskaUzlabniOkrajovaLeva(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "6.7");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 6.8 UnitCount from the pricelist, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("6.8")]
        public static double TaskaUzlabniOkrajovaPrava(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "6.8");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Ventilation tiles, computed from geometry unless the user chose a manual value. Each
        /// ridge contributes 2 × length − 1 and each board side contributes length − 1; segments
        /// shorter than 0.5 m and 1 m respectively contribute a negative amount. ZakladniTasky
        /// subtracts the result.
        /// </summary>
        [CatalogNumber("7.1")]
        public static double TaskaVetraci(Order objednavka)
        {
            if (!objednavka.AirConditionManual)
            {
                double _horizontControlSum = objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(shape => shape.RidgeProperty.Sum(edge => (2 * edge.Value) - 1));
                double _verticalControlSum = objednavka.PositiveSurfaces.SafeCast<IBoard>().Sum(shape => shape.BoardProperty.Sum(edge => edge.Value - 1));
                double _calcCount = _horizontControlSum + _verticalControlSum;

                // Only two combinations change the sum: short rafters on steep roofs halve it, and
                // long rafters on shallow roofs double it. For example, a 10 m ridge (19) plus a 4
                // m board (3) at 35° with short rafters gives 22 × 0.5 = 11.
                if (!objednavka.RafterLengthOverFiveMeters & objednavka.RoofAngle >= 30)
                    _calcCount = (_calcCount * 0.5);

                if (objednavka.RafterLengthOverFiveMeters & objednavka.RoofAngle < 30)
                    _calcCount = (_calcCount * 2);

                return Math.Ceiling(_calcCount);
            }
            else
            {
                double conditionControlValue;
                // The manual value is parsed with the current culture's number format and rounded
                // up. Text that does not parse, including null, yields 0 rather than an error.
                if (double.TryParse(objednavka.AirConditionManualValue, out conditionControlValue))
                    return Math.Ceiling(conditionControlValue);
                else
                    return 0;
            }
        }

        /// <summary>
        /// Protective grilles: each gutter segment is rounded up to whole metres before summing,
        /// then 2 are added when the sum is not zero. For example, gutters of 8.2 m and 3.5 m give
        /// 9 + 4 = 13, and the result is 15.
        /// </summary>
        [CatalogNumber("7.2")]
        public static double OchrannaVetraciMrizkaJednoducha(Order objednavka)
        {
            double ret = Math.Ceiling(objednavka.PositiveSurfaces.SafeCast<IGutter>().Sum(item => item.GutterProperty.Sum(edge=> Math.Ceiling(edge.Value))));
            return ret != 0 ? ret + 2 : 0;
        }

        /// <summary>
        /// Same per-gutter rounding and +2 rule as OchrannaVetraciMrizkaJednoducha.
        /// </summary>
        [CatalogNumber("7.3")]
        public static double OchrannaVetraciMrizkaUniverzal(Order objednavka)
        {
            double ret = Math.Ceiling(objednavka.PositiveSurfaces.SafeCast<IGutter>().Sum(item => item.GutterProperty.Sum(edge => Math.Ceiling(edge.Value))));
            return ret != 0 ? ret + 2 : 0;
        }

        /// <summary>
        /// Same gutter-based count as the grilles: each segment rounded up to whole metres, summed,
        /// +2 when non-zero.
        /// </summary>
        [CatalogNumber("7.5")]
        public static double OchrannyPasProtiPtakum100(Order objednavka)
        {
            double ret = Math.Ceiling(objednavka.PositiveSurfaces.SafeCast<IGutter>().Sum(item => item.GutterProperty.Sum(edge => Math.Ceiling(edge.Value))));
            return ret != 0 ? ret + 2 : 0;
        }

        /// <summary>
        /// Identical gutter formula: the rounded-up metres of each gutter summed, plus 2 when any
        /// exist.
        /// </summary>
        [CatalogNumber("7.6")]
        public static double OchrannyPasProtiPtakum50(Order objednavka)
        {
            double ret = Math.Ceiling(objednavka.PositiveSurfaces.SafeCast<IGutter>().Sum(item => item.GutterProperty.Sum(edge => Math.Ceiling(edge.Value))));
            return ret != 0 ? ret + 2 : 0;
        }

        /// <summary>
        /// Identical gutter formula: the rounded-up metres of each gutter summed, plus 2 when any
        /// exist.
        /// </summary>
        [CatalogNumber("7.7")]
        public static double OchrannyPasProtiPtakum80(Order objednavka)
        {
            double ret = Math.Ceiling(objednavka.PositiveSurfaces.SafeCast<IGutter>().Sum(item => item.GutterProperty.Sum(edge => Math.Ceiling(edge.Value))));
            return ret != 0 ? ret + 2 : 0;
        }

        /// <summary>
        /// Pass-through of the 8.1 UnitCount. Paleta also reads this count when sizing pallets.
        /// </summary>
        [CatalogNumber("8.1")]
        public static double TaskaNaslapna(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "8.1");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 8.2 UnitCount from the pricelist, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("8.2")]
        public static double NaslapnyRostMaly(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "8.2");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 8.3 UnitCount from the pricelist, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("8.3")]
        public static double NaslapnyRostVelky(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "8.3");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 8.4 UnitCount from the pricelist, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("8.4")]
        public static double NaslapneTasky(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "8.4");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Snow tiles: counted only when the 9.1 entry is marked as wanted, and the entry must
        /// exist. The count is net area (positive minus negative surfaces, for every order type)
        /// times a factor per scheme letter, left unrounded. For example, 80 m² with scheme "C"
        /// gives 152.
        /// </summary>
        [CatalogNumber("9.1")]
        public static double TaskaProtisnehova(Order objednavka)
        {
            if (objednavka.GetProductReferenceByCatalogNumber("9.1").DoesWant != true)
                return 0;
            double ret = objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area) -
                objednavka.NegativeSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area);
            // The letter match is case-sensitive. A null or unlisted selection reaches the final
            // return and gives 0.
            switch (objednavka.SnowSchemeSelection)
            {
                case "A": return ret * 1.4;
                case "B": return ret * 1.7;
                case "C": return ret * 1.9;
                case "D": return ret * 2.4;
                case "E": return ret * 3.4;
                case "F": return ret * 5;
            }
            return 0;
        }

        /// <summary>
        /// Same area-times-scheme-factor as 9.1, but it does not check the wanted flag and it
        /// rounds up. For example, 81 m² with "A" gives 113.4, which rounds up to 114. An unlisted
        /// letter gives 0.
        /// </summary>
        [CatalogNumber("9.2")]
        public static double ProtisnehovaZabrana(Order objednavka)
        {
            double ret = objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area) -
                objednavka.NegativeSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area);
            switch (objednavka.SnowSchemeSelection)
            {
                case "A": ret *= 1.4; break;
                case "B": ret *= 1.7; break;
                case "C": ret *= 1.9; break;
                case "D": ret *= 2.4; break;
                case "E": ret *= 3.4; break;
                case "F": ret *= 5; break;
                default: ret = 0; break;
            }
            return Math.Ceiling(ret);
        }

        /// <summary>
        /// Returns the piece count stored on the order directly, without rounding.
        /// </summary>
        [CatalogNumber("9.3")]
        public static double TaskaSneholamuKovova(Order objednavka)
        {
            return objednavka.BrickSchemePieces;
        }

        /// <summary>
        /// Rounds the stored metre count up to a whole number. For example, 12.3 gives 13.
        /// </summary>
        [CatalogNumber("9.4")]
        public static double MrizSneholamuZesilenaSNytovanim(Order objednavka)
        {
            return Math.Ceiling(objednavka.BrickSchemeMeters);
        }

        /// <summary>
        /// Pass-through of the 10.1 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("10.1")]
        public static double TaskaPlastovaProsvetlovaci(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "10.1");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 10.2 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("10.2")]
        public static double StresniOknoVystupni45X73(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "10.2");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 10.3 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("10.3")]
        public static double StresniOknoVystupni46X51(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "10.3");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 10.4 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("10.4")]
        public static double StresniOknoKovove(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "10.4");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 10.5 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("10.5")]
        public static double StresniOknoHodonkaKovove(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "10.5");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 11.1 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("11.1")]
        public static double TaskaProstupova(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "11.1");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 11.2 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("11.2")]
        public static double PlastoveVicko(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "11.2");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 11.3 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("11.3")]
        public static double TaskaPlastovaOdvetravaci(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "11.3");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 11.4 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("11.4")]
        public static double TaskaPlastovaAntenni(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "11.4");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 11.5 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("11.5")]
        public static double TaskaOdkoureniTurbokotle(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "11.5");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 11.6 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("11.6")]
        public static double TaskaBetonovaOdvetravaci(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "11.6");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 11.7 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("11.7")]
        public static double TaskaBetonovaAntenni(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "11.7");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 11.8 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("11.8")]
        public static double HydroizolacniProstupovyKrouzek(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "11.8");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 11.9 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("11.9")]
        public static double TaskaOdvodnovaci(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "11.9");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Unlike the plain pass-throughs, the entered 11.10 value is rounded up. For example, 2.2
        /// becomes 3.
        /// </summary>
        [CatalogNumber("11.10")]
        public static double TaskaKabelovychProstupu(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "11.10");
            if (res == null)
                return 0;
            else
                return Math.Ceiling(res.UnitCount);
        }

        /// <summary>
        /// The entered 11.11 value is rounded up to a whole count, and a missing entry gives 0.
        /// </summary>
        [CatalogNumber("11.11")]
        public static double TaskaHadicovychProstupu(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "11.11");
            if (res == null)
                return 0;
            else
                return Math.Ceiling(res.UnitCount);
        }

        /// <summary>
        /// Treats the entered 12.1 value as a length and converts it at 1.25 per piece, rounding
        /// up. For example, 10 gives 8 and 11 gives 8.8, which rounds up to 9.
        /// </summary>
        [CatalogNumber("12.1")]
        public static double HrebenacHromosvodovy(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "12.1");
            if (res == null)
                return 0;
            else
                return Math.Ceiling(res.UnitCount / 1.25);
        }

        /// <summary>
        /// Same 1.25 conversion with rounding up, applied to the 12.2 entry.
        /// </summary>
        [CatalogNumber("12.2")]
        public static double TaskaHromosvodova(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "12.2");
            if (res == null)
                return 0;
            else
                return Math.Ceiling(res.UnitCount / 1.25);
        }

        /// <summary>
        /// Pass-through of the 12.3 UnitCount. Paleta also divides this count by its pallet size.
        /// </summary>
        [CatalogNumber("12.3")]
        public static double TaskaKolektorova(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "12.3");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Same 1.25 conversion with rounding up, applied to the 12.4 entry.
        /// </summary>
        [CatalogNumber("12.4")]
        public static double TaskaHromosvodovaVodorovneVedeni(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "12.4");
            if (res == null)
                return 0;
            else
                return Math.Ceiling(res.UnitCount / 1.25);
        }

        #endregion

        #region 2 - Hydroizolační folie.

        /// <summary>
        /// Foil quantity: area, plus edge and valley lengths added one-for-one as if each metre
        /// were one unit of area, then 15 % extra, rounded up. For example, with the flag off, 100
        /// m² plus 10 m of edges and 4 m of valleys gives 114 × 1.15 = 131.1, which rounds up to
        /// 132.
        /// </summary>
        [CatalogNumber("13.1")]
        public static double HydroizolacniFolieBetafol(Order objednavka)
        {
            // The flag and the order type together select the foil-flagged surfaces, summing their
            // full Area without deducting SubtractableArea. Otherwise every positive surface
            // counts, with its SubtractableArea deducted.
            double ret = CalculateExactFoilConsumption && objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder ?
                objednavka.PositiveSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area) :
                objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area - item.SubtractableArea);
            // In SpecifyingSurfacesAndEdgesOrder orders the foil-flagged negative surfaces are
            // deducted whatever the flag is set to. Other order types deduct nothing here.
            if (objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
            {
                ret -= objednavka.NegativeSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area);
            }
            ret += (objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item => item.EdgeProperty.Sum(edge => edge.Value))) +
                (objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item => item.ValleyProperty.Sum(edge => edge.Value)));
            return ResolveFinalCount((ret * 1.15));
        }

        /// <summary>
        /// Same area, edge and valley formula as 13.1, with 15 % added and the result rounded up
        /// through ResolveFinalCount.
        /// </summary>
        [CatalogNumber("13.2")]
        public static double HydroizolacniFolieTyvek(Order objednavka)
        {
            double ret = CalculateExactFoilConsumption && objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder ?
                objednavka.PositiveSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area) :
                objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area - item.SubtractableArea);
            if (objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
            {
                ret -= objednavka.NegativeSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area);
            }
            ret += (objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item => item.EdgeProperty.Sum(edge => edge.Value))) +
                (objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item => item.ValleyProperty.Sum(edge => edge.Value)));
            return ResolveFinalCount((ret * 1.15));
        }

        /// <summary>
        /// Same formula as 13.1; only the catalog number differs.
        /// </summary>
        [CatalogNumber("13.3")]
        public static double HydroizolacniFolieJutaduch115(Order objednavka)
        {
            double ret = CalculateExactFoilConsumption && objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder ?
                objednavka.PositiveSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area) :
                objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area - item.SubtractableArea);
            if (objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
            {
                ret -= objednavka.NegativeSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area);
            }
            ret += (objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item => item.EdgeProperty.Sum(edge => edge.Value))) +
                (objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item => item.ValleyProperty.Sum(edge => edge.Value)));
            return ResolveFinalCount((ret * 1.15));
        }

        /// <summary>
        /// Same formula as 13.1; only the catalog number differs.
        /// </summary>
        [CatalogNumber("13.4")]
        public static double HydroizolacniFolieJutaduch135(Order objednavka)
        {
            double ret = CalculateExactFoilConsumption && objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder ?
                objednavka.PositiveSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area) :
                objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area - item.SubtractableArea);
            if (objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
            {
                ret -= objednavka.NegativeSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area);
            }
            ret += (objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item => item.EdgeProperty.Sum(edge => edge.Value))) +
                (objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item => item.ValleyProperty.Sum(edge => edge.Value)));
            return ResolveFinalCount((ret * 1.15));
        }

        /// <summary>
        /// Same formula as 13.1; only the catalog number differs.
        /// </summary>
        [CatalogNumber("13.5")]
        public static double HydroizolacniFolieDragofol(Order objednavka)
        {
            double ret = CalculateExactFoilConsumption && objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder ?
                objednavka.PositiveSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area) :
                objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area - item.SubtractableArea);
            if (objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
            {
                ret -= objednavka.NegativeSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area);
            }
            ret += (objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item => item.EdgeProperty.Sum(edge => edge.Value))) +
                (objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item => item.ValleyProperty.Sum(edge => edge.Value)));
            return ResolveFinalCount((ret * 1.15));
        }

        /// <summary>
        /// Same formula as 13.1. Its stored UnitCount is what LepidloDeltaFoxxPren (13.7) checks
        /// before computing adhesive.
        /// </summary>
        [CatalogNumber("13.6")]
        public static double HydroizolacniFolieDeltaFoxx(Order objednavka)
        {
            double ret = CalculateExactFoilConsumption && objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder ?
                objednavka.PositiveSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area) :
                objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area - item.SubtractableArea);
            if (objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
            {
                ret -= objednavka.NegativeSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area);
            }
            ret += (objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item => item.EdgeProperty.Sum(edge => edge.Value))) +
                (objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item => item.ValleyProperty.Sum(edge => edge.Value)));
            return ResolveFinalCount((ret * 1.15));
        }

        /// <summary>
        /// Adhesive is computed only when the 13.6 entry has a non-zero count, and that entry must
        /// exist. The area here never deducts SubtractableArea or negative surfaces, and it adds no
        /// edge or valley lengths. For example, 100 m² gives 110 / 75 = 1.47, which rounds up to 2.
        /// </summary>
        [CatalogNumber("13.7")]
        public static double LepidloDeltaFoxxPren(Order objednavka)
        {
            if (objednavka.GetProductReferenceByCatalogNumber("13.6").UnitCount == 0)
                return 0;
            double ret = CalculateExactFoilConsumption && objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder ?
                objednavka.PositiveSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area) :
                objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area);
            return Math.Ceiling((ret * 1.1) / 75);
        }

        /// <summary>
        /// Pass-through of the 13.8 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("13.8")]
        public static double TesniciPaskaDeltaFlexxBand(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "13.8");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Pass-through of the 13.9 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("13.9")]
        public static double TesniciPaskaDeltaNb50(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "13.9");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Total gutter length rounded up once, then the order's AdditionalFoilStripe is added
        /// without rounding.
        /// </summary>
        [CatalogNumber("13.10")]
        public static double SamolepiciPasNaFolie(Order objednavka)
        {
            double ret = objednavka.PositiveSurfaces.SafeCast<IGutter>().Sum(item => item.GutterProperty.Sum(edge => edge.Value));
            return Math.Ceiling(ret) + objednavka.AdditionalFoilStripe;
        }

        /// <summary>
        /// Pass-through of the 13.11 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("13.11")]
        public static double ButylkaucukovaLepiciPaska(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "13.11");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Each gutter segment is divided by 1.9 and rounded up on its own, unlike the valley
        /// strips in 4.1, which round the total. For example, two 2 m gutters give 2 + 2 = 4, where
        /// rounding the total would give 3.
        /// </summary>
        [CatalogNumber("13.12")]
        public static double HlinikovyOkapniPlech(Order objednavka)
        {
            double ret = objednavka.PositiveSurfaces.SafeCast<IGutter>().Sum(item => item.GutterProperty.Sum(edge=> Math.Ceiling(edge.Value/1.9)));
            return ret;
        }

        /// <summary>
        /// Same per-gutter rounding as HlinikovyOkapniPlech.
        /// </summary>
        [CatalogNumber("13.13")]
        public static double MedenyOkapniPlech(Order objednavka)
        {
            double ret = objednavka.PositiveSurfaces.SafeCast<IGutter>().Sum(item => item.GutterProperty.Sum(edge => Math.Ceiling(edge.Value / 1.9)));
            return ret;
        }

        /// <summary>
        /// Same formula as 13.1; only the catalog number differs.
        /// </summary>
        [CatalogNumber("13.14")]
        public static double HydroizolacniFolieJutaduch115SPaskou(Order objednavka)
        {
            double ret = CalculateExactFoilConsumption && objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder ?
                objednavka.PositiveSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area) :
                objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area - item.SubtractableArea);
            if (objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
            {
                ret -= objednavka.NegativeSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area);
            }
            ret += (objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item => item.EdgeProperty.Sum(edge => edge.Value))) +
                (objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item => item.ValleyProperty.Sum(edge => edge.Value)));
            return ResolveFinalCount((ret * 1.15));
        }

        /// <summary>
        /// Same formula as 13.1; only the catalog number differs.
        /// </summary>
        [CatalogNumber("13.15")]
        public static double HydroizolacniFolieJutaduch135SPaskou(Order objednavka)
        {
            double ret = CalculateExactFoilConsumption && objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder ?
                objednavka.PositiveSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area) :
                objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area - item.SubtractableArea);
            if (objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
            {
                ret -= objednavka.NegativeSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area);
            }
            ret += (objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item => item.EdgeProperty.Sum(edge => edge.Value))) +
                (objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item => item.ValleyProperty.Sum(edge => edge.Value)));
            return ResolveFinalCount((ret * 1.15));
        }

        /// <summary>
        /// Same formula as 13.1; only the catalog number differs.
        /// </summary>
        [CatalogNumber("13.16")]
        public static double DeltaMaxxPlus(Order objednavka)
        {
            double ret = CalculateExactFoilConsumption && objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder ?
                objednavka.PositiveSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area) :
                objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area - item.SubtractableArea);
            if (objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
            {
                ret -= objednavka.NegativeSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area);
            }
            ret += (objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item => item.EdgeProperty.Sum(edge => edge.Value))) +
                (objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item => item.ValleyProperty.Sum(edge => edge.Value)));
            return ResolveFinalCount((ret * 1.15));
        }

        /// <summary>
        /// Same formula as 13.1; only the catalog number differs.
        /// </summary>
        [CatalogNumber("13.17")]
        public static double HydroizolacniFolieSunflexContact(Order objednavka)
        {
            double ret = CalculateExactFoilConsumption && objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder ?
                objednavka.PositiveSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area) :
                objednavka.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(item => item.Area - item.SubtractableArea);
            if (objednavka.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
            {
                ret -= objednavka.NegativeSurfaces.SafeCast<CalculableBase>().FindAll(item => item.Foil == true).SafeCast<IAreaCalculable>().Sum(edge => edge.Area);
            }
            ret += (objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item => item.EdgeProperty.Sum(edge => edge.Value))) +
                (objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item => item.ValleyProperty.Sum(edge => edge.Value)));
            return ResolveFinalCount((ret * 1.15));
        }
        #endregion

        #region 2 - Šindele PANTILE.

        /// <summary>
        /// Pass-through of the 14.1 UnitCount. KryciListaTopflexu builds on this value.
        /// </summary>
        [CatalogNumber("14.1")]
        public static double Topflex(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "14.1");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }

        /// <summary>
        /// Cover strips: the 14.1 count divided by 1.9 and rounded up. The result is 0 when either
        /// the 14.1 or the 14.2 reference is missing, or when 14.1 has no count. For example, 5
        /// gives 2.63, which rounds up to 3.
        /// </summary>
        [CatalogNumber("14.2")]
        public static double KryciListaTopflexu(Order objednavka)
        {
            Product topFlex = objednavka.GetProductReferenceByCatalogNumber("14.1");
            Product kryci = objednavka.GetProductReferenceByCatalogNumber("14.2");
            if (topFlex == null || kryci == null || topFlex.UnitCount == 0)
                return 0;
            else
                return (Math.Ceiling(topFlex.UnitCount / 1.9));
        }
        #endregion

        #region 3 - Hřebíky, kartáčky atd.

        /// <summary>
        /// Nail quantity from twice the clip, brush strip and ridge holder counts, divided by 775
        /// and rounded up to one decimal place. For example, a combined count of 200 gives 400 /
        /// 775 = 0.516, which becomes 0.6.
        /// </summary>
        [CatalogNumber("15.1")]
        public static double HrebikFeZn25X32(Order objednavka)
        {
            double ret = ((2 * PrichytkaHrebenace(objednavka)) + (2 * KartacovaListaUniverzalni(objednavka)) +
                (2 * DrzakHrebenoveLate(objednavka))) / 775;
            // Multiplying by 10, taking the ceiling and dividing by 10 rounds up to the next tenth
            // rather than to a whole number.
            return (Math.Ceiling(ret * 10)) / 10;
        }

        /// <summary>
        /// Nail quantity from all line lengths: gutters and gables once, ridges, edges and valleys
        /// twice. Roofs of 45° and steeper also add a share of the base tile count: a third below
        /// 60°, all of it from 60° up.
        /// </summary>
        [CatalogNumber("15.2")]
        public static double HrebikFeZn25X40(Order objednavka)
        {
            double num;
            double retRidge = objednavka.PositiveSurfaces.SafeCast<IRidge>().Sum(item => item.RidgeProperty.Sum(edge => edge.Value));
            double retEdge = objednavka.PositiveSurfaces.SafeCast<IEdge>().Sum(item => item.EdgeProperty.Sum(edge => edge.Value));
            double retValley = objednavka.PositiveSurfaces.SafeCast<IValley>().Sum(item => item.ValleyProperty.Sum(edge => edge.Value));
            double retGutter = objednavka.PositiveSurfaces.SafeCast<IGutter>().Sum(item => item.GutterProperty.Sum(edge => edge.Value));
            double retGable = objednavka.PositiveSurfaces.SafeCast<IGable>().Sum(item => item.GableLeftProperty.Sum(edge => edge.Value) + item.GableRightProperty.Sum(edge => edge.Value));
            if (objednavka.RoofAngle < 45)
            {
                // The constant equals 3 / 610, the same scale the steeper branches apply. For
                // example, a weighted length of 100 gives 0.4918, which rounds up to 0.5.
                num = ((retGutter + (2 * retRidge) + (2 * retEdge) + (2 * retValley) + (retGable)) * (0.004918032786885246));
                return (Math.Ceiling(num * 10)) / 10;
            }
            else
            {
                // Only these branches call ZakladniTasky, so the steep-roof result also depends on
                // every tile count that method subtracts.
                if (objednavka.RoofAngle >= 45 && objednavka.RoofAngle < 60)
                    num = (((retGutter + (2 * retRidge) + (2 * retEdge) + (2 * retValley) + (retGable)) * 3) + ((ZakladniTasky(objednavka)) / 3)) / 610;
                else
                    num = (((retGutter + (2 * retRidge) + (2 * retEdge) + (2 * retValley) + (retGable)) * 3) + (ZakladniTasky(objednavka))) / 610;
                return (Math.Ceiling(num * 10)) / 10;
            }
        }

        /// <summary>
        /// Nails for ridge caps, ridge seals and twice the ridge holders, divided by 272 and
        /// rounded up to one decimal place. For example, 100 + 2 + 2 × 7 = 116 gives 0.426, which
        /// becomes 0.5.
        /// </summary>
        [CatalogNumber("15.3")]
        public static double HrebikFeZn28X70(Order objednavka)
        {
            double ret = ((Hrebenac(objednavka)) + (HrebenovaUcpavka(objednavka)) + (2 * DrzakHrebenoveLate(objednavka))) / (272);
            return (Math.Ceiling(ret * 10)) / 10;
        }

        /// <summary>
        /// Always returns 0, whatever the order contains.
        /// </summary>
        [CatalogNumber("15.4")]
        public static double Sponkovacka(Order objednavka)
        {
            return 0;
        }

        /// <summary>
        /// Always returns 0, whatever the order contains.
        /// </summary>
        [CatalogNumber("15.5")]
        public static double Spony(Order objednavka)
        {

            return 0;
        }

        /// <summary>
        /// Pass-through of the 15.6 UnitCount, or 0 when the entry is missing.
        /// </summary>
        [CatalogNumber("15.6")]
        public static double PrichytkaTasky(Order objednavka)
        {
            Product res = objednavka.Pricelist.Products.FirstOrDefault(item => item.CatalogNumber == "15.6");
            if (res == null)
                return 0;
            else
                return res.UnitCount;
        }
        #endregion

        #region 4 - Paletové kalkulace pro vybrané položky

        /// <summary>
        /// Pallet count: each listed item's stored count is divided by its per-pallet quantity, and
        /// the fractions are summed before a single ceiling. This lets partly filled pallets of
        /// different items share space. BETA families differ only in the 1.1 and 5.1 divisors. For
        /// example, 480 base tiles and 57 ridge caps (non-BETA) give 2 + 0.5, which rounds up to 3.
        /// </summary>
        [CatalogNumber("16.1")]
        public static double Paleta(Order objednavka)
        {
            if (objednavka.ProductFamily.Name.Contains("BETA"))
            {
                // The first term has no parentheses, but division binds before addition, so it is
                // summed like the others. All counts come from stored UnitCount values, not from
                // re-running the calculations.
                return Math.Ceiling(GetCount(objednavka, "1.1") / 252 + (GetCount(objednavka, "1.2") / 160) + ((GetCount(objednavka, "2.1") + GetCount(objednavka, "2.2")) / 32) + (GetCount(objednavka, "3.1") / 114) + (GetCount(objednavka, "3.2") / 80) + (GetCount(objednavka, "5.1") / 16) + (GetCount(objednavka, "5.2") / 24) + (GetCount(objednavka, "7.1") / 36) + (GetCount(objednavka, "8.1") / 16) + (GetCount(objednavka, "9.1") / 54) + (GetCount(objednavka, "12.1") / 48) + (GetCount(objednavka, "12.2") / 18) + (GetCount(objednavka, "12.3") / 42));
            }
            else
                return Math.Ceiling(GetCount(objednavka, "1.1") / 240 + (GetCount(objednavka, "1.2") / 160) + ((GetCount(objednavka, "2.1") + GetCount(objednavka, "2.2")) / 32) + (GetCount(objednavka, "3.1") / 114) + (GetCount(objednavka, "3.2") / 80) + (GetCount(objednavka, "5.1") / 20) + (GetCount(objednavka, "5.2") / 24) + (GetCount(objednavka, "7.1") / 36) + (GetCount(objednavka, "8.1") / 16) + (GetCount(objednavka, "9.1") / 54) + (GetCount(objednavka, "12.1") / 48) + (GetCount(objednavka, "12.2") / 18) + (GetCount(objednavka, "12.3") / 42));
        }
        #endregion

        /// <summary>
        /// Reads the stored UnitCount for a catalog number through the order. A missing product
        /// counts as 0, so Paleta tolerates items that are absent.
        /// </summary>
        private static double GetCount(Order objednavka, string catalogNumber)
        {
            Product tasky = objednavka.GetProductReferenceByCatalogNumber(catalogNumber);
            return ((tasky == null) ? 0 : tasky.UnitCount);
        }

        /// <summary>
        /// Rounds up to a whole unit. Every area-based foil method sends its result through here.
        /// </summary>
        private static double ResolveFinalCount(double value)
        {
            return Math.Ceiling(value);
        }
    }
}
