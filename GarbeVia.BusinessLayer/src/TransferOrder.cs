/*
 * Converts orders between the live form, which holds references to entities such as pricelist,
 * country and cultures, and a serializable TransferOrder that keeps only their Guid ids plus a
 * list of chosen products. GetTransferOrder builds a new TransferOrder by copying the order's
 * values, turning each present reference into its id and keeping catalog number, wish flag and
 * count of each wanted pricelist product. GetProperOrder goes the other way on the same instance:
 * it resets product state in the data context, checks version compatibility, resolves each id
 * through AppContext.Current.DataContext, picks a pricelist and writes the saved choices back onto
 * its products.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Exceptions;
using GarbeVia.BusinessLayer.Themes;

namespace GarbeVia.BusinessLayer
{
    [Serializable]
    public class TransferOrder : Order
    {
        /// <summary>
        /// Catalogue default DoesWant per catalog number, shared by every call in the process; the
        /// first GetProperOrder call fills it and nothing rebuilds it afterwards.
        /// </summary>
        private static Dictionary<string, bool?> defaultProductStates;

        /// <summary>
        /// Ids that stand in for the entity references of Order; GetTransferOrder sets each only
        /// when the reference is present, otherwise it keeps the Guid default, and GetProperOrder
        /// looks each one up again.
        /// </summary>
        public Guid BetaRegionalManagerId { get; set; }
        public Guid PricelistId { get; set; }
        public Guid BetaCountryId { get; set; }
        public Guid BetaRegionId { get; set; }
        public Guid ProductFamilyId { get; set; }
        public Guid ProductCategoryId { get; set; }
        public Guid ProductDisplayCategoryId { get; set; }
        public Guid GeographicCultureId { get; set; }
        public Guid InterfaceCultureId { get; set; }
        public Guid BuildingTypeId { get; set; }

        private List<Product> selectedProducts;
        public List<Product> SelectedProducts
        {
            // Created on first read, so callers can Add without a null check; assigning null makes
            // the next read start a fresh empty list.
            get { if (selectedProducts == null) selectedProducts = new List<Product>(); return selectedProducts; }
            set { selectedProducts = value; }
        }

        /// <summary>
        /// Builds a new object rather than casting, because the incoming order need not be a
        /// TransferOrder; plain values are assigned as they are and references become ids.
        /// </summary>
        public static TransferOrder GetTransferOrder(Order properOrder)
        {
            TransferOrder transferOrder = new TransferOrder();
            transferOrder.AdditionalFoilStripe = properOrder.AdditionalFoilStripe;
            transferOrder.AirConditionManual = properOrder.AirConditionManual;
            transferOrder.AirConditionManualValue = properOrder.AirConditionManualValue;
            transferOrder.BowWindows = properOrder.BowWindows;
            transferOrder.BrickReservePercentage = properOrder.BrickReservePercentage;
            transferOrder.BrickSchemeMeters = properOrder.BrickSchemeMeters;
            transferOrder.BrickSchemePieces = properOrder.BrickSchemePieces;
            transferOrder.BuildingLocation = properOrder.BuildingLocation;
            transferOrder.Distributor = properOrder.Distributor;
            transferOrder.DryRidge = properOrder.DryRidge;
            transferOrder.Investor = properOrder.Investor;
            transferOrder.ManualUnitCounts = properOrder.ManualUnitCounts;
            transferOrder.OrderNumber = properOrder.OrderNumber;
            transferOrder.OrderType = properOrder.OrderType;
            transferOrder.Projectant = properOrder.Projectant;
            transferOrder.RafterLengthOverFiveMeters = properOrder.RafterLengthOverFiveMeters;
            transferOrder.Roof = properOrder.Roof;
            transferOrder.RoofAngle = properOrder.RoofAngle;
            transferOrder.Shapes = properOrder.Shapes;
            transferOrder.SnowSchemeSelection = properOrder.SnowSchemeSelection;
            transferOrder.Sponsor = properOrder.Sponsor;
            transferOrder.SimpleShapes = properOrder.SimpleShapes;
            transferOrder.AirGrid = properOrder.AirGrid;
            transferOrder.BirdProtectionStripe = properOrder.BirdProtectionStripe;
            transferOrder.CreationDate = properOrder.CreationDate;
            transferOrder.LastUpdateDate = properOrder.LastUpdateDate;
            transferOrder.ApplicationMetaInfo = properOrder.ApplicationMetaInfo;
            transferOrder.ValueAddedTaxPercentage = properOrder.ValueAddedTaxPercentage;
            transferOrder.FirstCategoryProductsDiscount = properOrder.FirstCategoryProductsDiscount;
            transferOrder.SecondCategoryProductsDiscount = properOrder.SecondCategoryProductsDiscount;
            transferOrder.ThirdCategoryProductsDiscount = properOrder.ThirdCategoryProductsDiscount;
            transferOrder.CustomRegionalManagerEmail = properOrder.CustomRegionalManagerEmail;
            transferOrder.CustomRegionalManagerPhone = properOrder.CustomRegionalManagerPhone;
            transferOrder.UseCustomRegionalManager = properOrder.UseCustomRegionalManager;
            if (properOrder.BetaRegionalManager != null)
                transferOrder.BetaRegionalManagerId = properOrder.BetaRegionalManager.BetaManagerId;
            if (properOrder.Pricelist != null)
                transferOrder.PricelistId = properOrder.Pricelist.Id;
            if (properOrder.BetaCountry != null)
                transferOrder.BetaCountryId = properOrder.BetaCountry.BetaCountryId;
            if (properOrder.BetaRegion != null)
                transferOrder.BetaRegionId = properOrder.BetaRegion.BetaRegionId;
            if (properOrder.ProductFamily != null)
                transferOrder.ProductFamilyId = properOrder.ProductFamily.ProductFamilyId;
            if (properOrder.ProductCategory != null)
                transferOrder.ProductCategoryId = properOrder.ProductCategory.ProductCategoryId;
            if (properOrder.ProductDisplayCategory != null)
                transferOrder.ProductDisplayCategoryId = properOrder.ProductDisplayCategory.DisplayCategoryId;
            if (properOrder.GeographicCulture != null)
                transferOrder.GeographicCultureId = properOrder.GeographicCulture.Id;
            if (properOrder.InterfaceCulture != null)
                transferOrder.InterfaceCultureId = properOrder.InterfaceCulture.Id;
            if (properOrder.BuildingType != null)
                transferOrder.BuildingTypeId = properOrder.BuildingType.BuildingTypeId;

            // DoesWant is compared with true, so products whose flag is false or null are left out
            // of the saved selection.
            var selectedProducts = properOrder.Pricelist.Products.Where(item => item.DoesWant == true);

            foreach (var p in selectedProducts)
            {
                // Only catalog number, wish flag and count are kept; GetProperOrder matches them
                // back by catalog number, so a saved entry with number A and count 4 later sets
                // count 4 on the pricelist product numbered A.
                transferOrder.SelectedProducts.Add(new Product { CatalogNumber = p.CatalogNumber, DoesWant = p.DoesWant, UnitCount = p.UnitCount });
            }

            return transferOrder;
        }

        /// <summary>
        /// Resolves a transfer order back into a usable Order; throws IncompatibleVersionException
        /// for an incompatible ApplicationMetaInfo, and an Exception with a message from Literals
        /// when a required entity or the pricelist cannot be found.
        /// </summary>
        public static Order GetProperOrder(TransferOrder transferOrder, bool applyNewPricelist, bool ignoreCounts = false)
        {
            // No copy is made: properOrder is the same object as transferOrder, so every
            // assignment below changes the argument, and the value returned is that argument.
            Order properOrder = transferOrder;            
            GarbeViaEntities dataContext = AppContext.Current.DataContext;

            // The first call records the catalogue's default wish flags, as stored, not as an order
            // already changed them; later calls reset every known product to that flag and a zero
            // count, so choices from a previously opened order do not leak into this one.
            if (defaultProductStates == null)
            {
                defaultProductStates = new Dictionary<string, bool?>();

                foreach (var p in dataContext.Products.Execute(System.Data.Entity.Core.Objects.MergeOption.NoTracking))
                {
                    // When catalog numbers repeat, the flag of the first product read is kept and
                    // later ones are skipped, which also keeps Add from throwing on a duplicate
                    // key.
                    if (!defaultProductStates.ContainsKey(p.CatalogNumber))
                    {
                        defaultProductStates.Add(p.CatalogNumber, p.DoesWant);
                    }
                }
            }
            else
            {
                // Unlike the first branch, this loop writes to the products returned by the
                // context itself; catalog numbers not recorded in the first call are left
                // untouched.
                foreach (var p in dataContext.Products)
                {
                    if (defaultProductStates.ContainsKey(p.CatalogNumber))
                    {
                        p.DoesWant = defaultProductStates[p.CatalogNumber];
                        p.UnitCount = 0;
                    }
                }
            }

            // The check comes after the product reset, so a rejected order still leaves every
            // recorded product at its default flag and a zero count.
            if (!ApplicationMetaInfo.IsVersionCompatible(transferOrder.ApplicationMetaInfo))
                throw new IncompatibleVersionException();


            // Each lookup yields null when no row carries the saved id.
            var betaCountry = dataContext.BetaCountries.Where(item => item.BetaCountryId == transferOrder.BetaCountryId).FirstOrDefault();
            var betaRegion = dataContext.BetaRegions.Where(item => item.BetaRegionId == transferOrder.BetaRegionId).FirstOrDefault();
            var betaRegionalManager = dataContext.BetaRegionalManagers.Where(item => item.BetaManagerId == transferOrder.BetaRegionalManagerId).FirstOrDefault();
            var buildingType = dataContext.BuildingTypes.Where(item => item.BuildingTypeId == transferOrder.BuildingTypeId).FirstOrDefault();
            var geographicCulture = dataContext.LocalizationCultures.Where(item => item.CultureId == transferOrder.GeographicCultureId).FirstOrDefault();
            var interfaceCulture = dataContext.LocalizationCultures.Where(item => item.CultureId == transferOrder.InterfaceCultureId).FirstOrDefault();
            var pricelist = dataContext.Pricelists.Where(item => item.PricelistId == transferOrder.PricelistId).FirstOrDefault();
            var productCategory = dataContext.ProductCategories.Where(item => item.ProductCategoryId == transferOrder.ProductCategoryId).FirstOrDefault();
            var productDisplayCategory = dataContext.ProductDisplayCategories.Where(item => item.DisplayCategoryId == transferOrder.ProductDisplayCategoryId).FirstOrDefault();
            var productFamily = dataContext.ProductFamilies.Where(item => item.ProductFamilyId == transferOrder.ProductFamilyId).FirstOrDefault();

            // Eight references are required; the regional manager may stay null, and the pricelist
            // is checked only below, when the saved one is to be kept.
            if (betaCountry == null || betaRegion == null || buildingType == null
                || geographicCulture == null || interfaceCulture == null || productCategory == null
                || productDisplayCategory == null || productFamily == null)
                throw new Exception(Literals.OpenOrderFailGuid);

            properOrder.BetaCountry = betaCountry;
            properOrder.BetaRegion = betaRegion;
            properOrder.BetaRegionalManager = betaRegionalManager;
            properOrder.BuildingType = buildingType;
            properOrder.GeographicCulture = geographicCulture;
            properOrder.InterfaceCulture = interfaceCulture;
            properOrder.ProductCategory = productCategory;
            properOrder.ProductDisplayCategory = productDisplayCategory;
            properOrder.ProductFamily = productFamily;

            // With applyNewPricelist every saved catalog number must resolve through
            // GetProductReferenceByCatalogNumber, checked before Pricelist is replaced, and the
            // order then takes the current pricelist from IProductService; otherwise the saved
            // pricelist id must still exist in the data context.
            if (applyNewPricelist)
            {
                foreach (var item in transferOrder.SelectedProducts)
                {
                    if (properOrder.GetProductReferenceByCatalogNumber(item.CatalogNumber) == null)
                    {
                        throw new Exception(Literals.OpenOrderFailPricelist);
                    }
                }

                properOrder.Pricelist = ServicesRepository.Current.GetService<IProductService>().GetCurrentPricelist();
            }
            else
            {
                if (pricelist == null)
                {
                    throw new Exception(Literals.OpenOrderFailPricelistDoesntExist);
                }

                properOrder.Pricelist = pricelist;
            }

            // Saved choices are written onto the chosen pricelist's products by catalog number; a
            // saved product missing from that pricelist is skipped without error, and if numbers
            // repeat only the first match is updated.
            foreach (var item in transferOrder.SelectedProducts)
            {                
                var product = properOrder.Pricelist.Products.Where(p => p.CatalogNumber == item.CatalogNumber).FirstOrDefault();

                if (product != null)
                {
                    product.DoesWant = item.DoesWant;
                    product.UnitCount = item.UnitCount;                    
                }
            }

            return properOrder;
        }
    }
}
