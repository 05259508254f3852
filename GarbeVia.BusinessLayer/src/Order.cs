/*
 * Holds the state of one roof order: the parties involved, region and country, product and
 * price-list choices, roof geometry, discounts and document data. Most setters store a value and
 * raise PropertyChanged with the property's name, so bound views stay in sync. Many getters create
 * an empty object or fetch one from the services or default settings the first time they are read,
 * which also refills the non-serialized fields after binary deserialization. Setting BetaRegion or
 * Pricelist changes other state too: the regional manager and custom-contact flags, or the unit
 * counts carried over to the new products. PositiveSurfaces and NegativeSurfaces use OrderType to
 * pick which geometry lists feed the calculation.
 */
namespace GarbeVia.BusinessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GarbeVia.BusinessLayer.Model;
    using System.Xml.Serialization;
    using GarbeVia.BusinessLayer.Repositories;
    using GarbeVia.BusinessLayer.Services;
    using System.ComponentModel;

    /// <summary>
    /// Binary-serializable order; fields marked NonSerialized are rebuilt lazily by their getters
    /// after deserialization.
    /// </summary>
    [Serializable]
    public class Order : INotifyPropertyChanged
    {
        /// <summary>
        /// The getter makes an empty Projectant on first read, so callers never get null. Assigning
        /// null is allowed, and the next read replaces it with a fresh empty instance.
        /// </summary>
        public Projectant Projectant
        {
            get
            {
                if (projectant == null)
                    projectant = new Projectant();
                return projectant;
            }
            set
            {
                projectant = value;
                OnPropertyChanged("Projectant");
            }
        }

        /// <summary>
        /// The created instance is stored in the field, so every later read returns that same
        /// Distributor object.
        /// </summary>
        public Distributor Distributor
        {
            get { return distributor ?? (distributor = new Distributor()); }
            set
            {
                distributor = value;
                OnPropertyChanged("Distributor");
            }
        }

        /// <summary>
        /// Because the field is not serialized, the first read after deserialization gives a new
        /// empty manager. The BetaRegion setter overwrites this property whenever a region with a
        /// manager list is chosen.
        /// </summary>
        public BetaRegionalManager BetaRegionalManager
        {
            get
            {
                if (betaRegionalManager == null)
                    betaRegionalManager = new BetaRegionalManager();
                return betaRegionalManager;
            }
            set
            {
                betaRegionalManager = value;
                OnPropertyChanged("BetaRegionalManager");
            }
        }

        /// <summary>
        /// Apart from direct assignment, this value is changed only by the BetaRegion setter, which
        /// clears it to an empty string for regions other than the special one.
        /// </summary>
        public string CustomRegionalManagerEmail
        {
            get { return customRegionalManagerEmail; }
            set
            {
                customRegionalManagerEmail = value;
                OnPropertyChanged("CustomRegionalManagerEmail");
            }
        }

        public string CustomRegionalManagerPhone
        {
            get { return customRegionalManagerPhone; }
            set
            {
                customRegionalManagerPhone = value;
                OnPropertyChanged("CustomRegionalManagerPhone");
            }
        }

        /// <summary>
        /// The BetaRegion setter also sets this flag, so assign it after the region if a different
        /// value is wanted.
        /// </summary>
        public bool UseCustomRegionalManager
        {
            get { return useCustomRegionalManager; }
            set
            {
                useCustomRegionalManager = value;
                OnPropertyChanged("UseCustomRegionalManager");
            }
        }

        public Investor Investor
        {
            get
            {
                if (investor == null)
                    investor = new Investor();
                return investor;
            }
            set
            {
                investor = value;
                OnPropertyChanged("Investor");
            }
        }

        /// <summary>
        /// Unlike the other parties, setting the sponsor raises no change notification.
        /// </summary>
        public Sponsor Sponsor
        {
            get
            {
                if (sponsor == null)
                    sponsor = new Sponsor();
                return sponsor;
            }
            set
            {
                sponsor = value;
            }
        }

        /// <summary>
        /// This value decides which lists PositiveSurfaces and NegativeSurfaces read. Changing it
        /// does not clear Shapes, SimpleShapes or BowWindows; those lists just stop being used.
        /// </summary>
        public OrderTypes OrderType
        {
            get { return orderType; }
            set
            {
                orderType = value;
                OnPropertyChanged("OrderType");
            }
        }

        /// <summary>
        /// Lazily loads the current price list and its products, because the field is not
        /// serialized.
        /// </summary>
        public Pricelist Pricelist
        {
            get
            {
                if (pricelist == null)
                {
                    // The current price list must not be null, because its Products is assigned on
                    // the next line.
                    pricelist = ServicesRepository.Current.GetService<IProductService>().GetCurrentPricelist();
                    pricelist.Products = ServicesRepository.Current.GetService<IProductService>().GetProductsForPricelist(pricelist);
                }
                
                return pricelist;
            }
            // The value must not be null, because its Products is set at once. Any products it
            // already holds are replaced by the ones the service returns.
            set
            {
                // Keeps the old products so that unit counts and choices can be carried over to
                // the new price list.
                var previousProducts = pricelist != null ? pricelist.Products : null;
                // The old products are taken from the field, not the property, so assigning the
                // first price list does not set off a lazy load of the current one.
                pricelist = value;
                // The new products must be in place before the loop below, because
                // GetProductReferenceByCatalogNumber searches this.Pricelist.Products.
                pricelist.Products = ServicesRepository.Current.GetService<IProductService>().GetProductsForPricelist(pricelist);

                if (previousProducts != null)
                {
                    // Products are matched by catalog number; products that are missing from the
                    // new list lose their counts.
                    foreach (var product in previousProducts)
                    {
                        // Example: an old product with catalog number "A", UnitCount 5 and
                        // DoesWant true gives both values to the first new product numbered "A".
                        // If two new products share that number, only the first gets them.
                        var newProduct = GetProductReferenceByCatalogNumber(product.CatalogNumber);
                        if (newProduct != null)
                        {
                            newProduct.UnitCount = product.UnitCount;
                            newProduct.DoesWant = product.DoesWant;
                        }
                    }
                }
                // The notification is raised after the carry-over, so subscribers see the copied
                // counts.
                OnPropertyChanged("Pricelist");
            }
        }

        /// <summary>
        /// Restored from the default geographic and interface cultures on first access, because the
        /// field is not serialized.
        /// </summary>
        public BetaCountry BetaCountry
        {
            // The lookup uses the default settings' cultures, not this order's GeographicCulture
            // and InterfaceCulture properties, and keeps only the BetaCountry of the returned
            // object.
            get
            {
                if (betaCountry == null)
                    betaCountry = ServicesRepository.Current.GetService<IGeographicService>()
                                        .GetBetaCountry(Settings
                                                        .GetDefaultSettings()
                                                        .DefaultGeographicCulture,
                                                        Settings
                                                        .GetDefaultSettings()
                                                        .DefaultInterfaceCulture)
                                                        .BetaCountry;
                    // This return runs whether or not the field was just loaded.
                    return betaCountry;
            }
            set
            {
                betaCountry = value;
                OnPropertyChanged("BetaCountry");
            }
        }

        /// <summary>
        /// The field is not serialized and this getter does not rebuild it, so it reads null after
        /// deserialization until it is set again.
        /// </summary>
        public BetaRegion BetaRegion
        {
            get { return betaRegion; }
            set
            {
                betaRegion = value;

                // Choosing a region resets the regional manager to the first one listed for that
                // region.
                if (betaRegion != null && betaRegion.BetaRegionalManagers != null)
                {
                    // FirstOrDefault gives null for an empty list; the next BetaRegionalManager
                    // read then makes a new empty manager. The property setter raises its own
                    // notification before the one for BetaRegion.
                    BetaRegionalManager = betaRegion.BetaRegionalManagers.FirstOrDefault();

                    // This particular region always uses manually entered manager contact details;
                    // any other region turns that off and clears the custom phone and email.
                    if (betaRegion.BetaRegionId == Guid.Parse("F523152F-FDCD-4A78-B8E1-67D01DECD3E8"))
                    {
                        // In this branch the custom phone and email keep whatever values they
                        // already had.
                        UseCustomRegionalManager = true;
                    }
                    else
                    {
                        // Each of these assignments goes through a property, so three
                        // notifications are raised before the BetaRegion one.
                        UseCustomRegionalManager = false;
                        CustomRegionalManagerPhone = string.Empty;
                        CustomRegionalManagerEmail = string.Empty;
                    }
                }

                OnPropertyChanged("BetaRegion");
            }
        }

        /// <summary>
        /// Porodica (Shingle ili Flat)
        /// </summary>
        public ProductFamily ProductFamily
        {
            // The field is not serialized and has no lazy rebuild, so it holds its default value
            // after deserialization. This setter does not reload products;
            // ResolvePricelistAfterDisplayFamilyChanged does that on its own.
            get
            {
                return productFamily;
            }
            set
            {
                productFamily = value;
                OnPropertyChanged("ProductFamily");
            }
        }

        /// <summary>
        /// Kategorija (Snow Guard, Composite Ridge & Eave-flashing, Kenngard, Accessories)
        /// </summary>
        public ProductCategory ProductCategory
        {
            // Like ProductFamily, this value holds its default after deserialization.
            get { return productCategory; }
            set
            {
                productCategory = value;
                OnPropertyChanged("ProductCategory");
            }
        }

        public ProductDisplayCategory ProductDisplayCategory
        {
            // Not serialized either, so it also comes back as its default value after
            // deserialization.
            get { return productDisplayCategory; }
            set
            {
                productDisplayCategory = value;
                OnPropertyChanged("ProductDisplayCategory");
            }
        }

        public string SnowSchemeSelection
        {
            get { return snowSchemeSelection; }
            set
            {
                snowSchemeSelection = value;
                OnPropertyChanged("SnowSchemeSelection");
            }
        }

        public bool AirConditionManual
        {
            get { return airConditionManual; }
            set
            {
                airConditionManual = value;
                OnPropertyChanged("AirConditionManual");
            }
        }

        public string AirConditionManualValue
        {
            get { return airConditionManualValue; }
            set
            {
                airConditionManualValue = value;
                OnPropertyChanged("AirConditionManualValue");
            }
        }

        public bool DryRidge
        {
            get { return dryRidge; }
            set
            {
                dryRidge = value;
                OnPropertyChanged("DryRidge");
            }
        }

        public LocalizationCulture GeographicCulture
        {
            // The default geographic culture is fetched again whenever the field is null. That
            // covers both a new order and one just deserialized.
            get
            {
                if (geographicCulture == null)
                    geographicCulture = Settings
                                        .GetDefaultSettings()
                                        .DefaultGeographicCulture;
                return geographicCulture;
            }
            set
            {
                geographicCulture = value;
                OnPropertyChanged("GeographicCulture");
            }
        }

        public LocalizationCulture InterfaceCulture
        {
            // Same fallback as GeographicCulture, using the default interface culture.
            get
            {
                if (interfaceCulture == null)
                {
                    interfaceCulture = Settings
                                       .GetDefaultSettings()
                                       .DefaultInterfaceCulture;
                }
                return interfaceCulture;
            }
            set
            {
                interfaceCulture = value;
                OnPropertyChanged("InterfaceCulture");
            }
        }

        public double RoofAngle
        {
            get { return roofAngle; }
            set
            {
                roofAngle = value;
                OnPropertyChanged("RoofAngle");
            }
        }

        /// <summary>
        /// The roof is created on first read. PositiveSurfaces also reads it and sets its
        /// ShapeNumber in simplified orders.
        /// </summary>
        public RoofBase Roof
        {
            get
            {
                if (roof == null)
                    roof = new RoofBase();
                return roof;
            }
            set
            {
                roof = value;
                OnPropertyChanged("Roof");
            }
        }

        /// <summary>
        /// The setter raises no notification. Assigning null gives a new empty list on the next
        /// read.
        /// </summary>
        public List<RoofBase> BowWindows
        {
            get { return bowWindows ?? (bowWindows = new List<RoofBase>()); }
            set { bowWindows = value; }
        }
        
        public double BrickReservePercentage
        {
            get { return brickReservePercentage; }
            set
            {
                brickReservePercentage = value;
                OnPropertyChanged("BrickReservePercentage");
            }
        }

        public bool RafterLengthOverFiveMeters
        {
            get { return rafterLengthOverFiveMeters; }
            set
            {
                rafterLengthOverFiveMeters = value;
                OnPropertyChanged("RafterLengthOverFiveMeters");
            }
        }

        /// <summary>
        /// Total meters of brick scheme per order
        /// </summary>
        public double BrickSchemeMeters
        {
            get { return brickSchemeMeters; }
            set
            {
                brickSchemeMeters = value;
                OnPropertyChanged("BrickSchemeMeters");
            }
        }

        /// <summary>
        /// Number of brick scheme pieces per order.
        /// </summary>
        public int BrickSchemePieces
        {
            get { return brickSchemePieces; }
            set
            {
                brickSchemePieces = value;
                OnPropertyChanged("BrickSchemePieces");
            }
        }

        public double AdditionalFoilStripe
        {
            get { return additionalFoilStripe; }
            set
            {
                additionalFoilStripe = value;
                OnPropertyChanged("AdditionalFoilStripe");
            }
        }

        /// <summary>
        /// Only SpecifyingSurfacesAndEdgesOrder reads this list, both for positive surfaces and for
        /// the subtractable shapes each shape holds.
        /// </summary>
        public List<ShapeBase> Shapes
        {
            get { return shapes ?? (shapes = new List<ShapeBase>()); }
            set { shapes = value; }
        }

        /// <summary>
        /// Only EdgeOrder reads this list, as its positive surfaces.
        /// </summary>
        public List<CalculableBase> SimpleShapes
        {
            get { return simpleShapes ?? (simpleShapes = new List<CalculableBase>()); }
            set { simpleShapes = value; }
        }

        /// <summary>
        /// The set of positive surfaces depends on the order type; an unknown type gives a new
        /// empty list.
        /// </summary>
        public List<CalculableBase> PositiveSurfaces
        {
            get
            {
                if (OrderType == OrderTypes.SimplifiedOrder)
                {
                    // In a simplified order the main roof is always numbered as shape 1 before it
                    // is listed first.
                    Roof.ShapeNumber = 1;
                    // A new list is built on every read, with the roof first. Example: a roof with
                    // two bow windows gives three items, and adding to the result does not change
                    // the order.
                    var positiveSurfaces =
                        new List<CalculableBase>() { this.Roof }
                            .Concat(this.BowWindows.SafeCast<CalculableBase>())
                            .ToList();

                    return positiveSurfaces;
                }
                else if (OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
                {
                    // Unlike the simplified branch, Roof is not included here; only the drawn
                    // shapes count.
                    return this.Shapes.SafeCast<CalculableBase>();
                }
                //Ovde je dodat novi order type.
                else if (orderType == OrderTypes.EdgeOrder)
                {
                    // This returns the stored list itself, so changes to the result also change
                    // SimpleShapes.
                    return this.SimpleShapes;
                }
                else
                    return new List<CalculableBase>();
            }
        }

        public List<CalculableBase> Edges
        {
            // Neither surface property reads this list. It is created empty on first read.
            get { if (this.edges == null) { this.edges = new List<CalculableBase>(); } return this.edges; }
            set { this.edges = value; }
        }

        /// <summary>
        /// Iterates through Shapes and returns single collection populated with all subtractable.
        /// </summary>
        public List<CalculableBase> NegativeSurfaces
        {
            // Collects the surfaces to subtract: the cut-outs of each shape in a
            // surfaces-and-edges order, or the bow windows in a simplified order; other types give
            // an empty list.
            get
            {
                // A new list is built on every read, so callers can change the result without
                // touching the shapes.
                var negativeSurfaces = new List<CalculableBase>();
                if (this.OrderType == OrderTypes.SpecifyingSurfacesAndEdgesOrder)
                {
                    // Each shape's SubtractableShapes must not be null, because AddRange throws on
                    // a null collection.
                    foreach (ShapeBase shape in this.Shapes)
                    {
                        negativeSurfaces.AddRange(shape.SubtractableShapes);
                    }
                }

                if (this.OrderType == OrderTypes.SimplifiedOrder)
                {
                    // In a simplified order the bow windows show up both here and in
                    // PositiveSurfaces. Example: a roof with one bow window gives two positive
                    // surfaces and one negative surface.
                    negativeSurfaces.AddRange(this.BowWindows);
                }

                return negativeSurfaces;
            }
        }
        public string BuildingLocation
        {
            // A null value is turned into an empty string and stored, so readers never get null
            // even after null is assigned.
            get
            {
                if (buildingLocation == null)
                    buildingLocation = string.Empty;
                return buildingLocation;
            }
            set
            {
                buildingLocation = value;
                OnPropertyChanged("BuildingLocation");
            }
        }
        public BuildingType BuildingType
        {
            // The field is not serialized and has no rebuild, so it returns its default after
            // deserialization.
            get { return buildingType; }
            set
            {
                buildingType = value;
                OnPropertyChanged("BuildingType");
            }
        }
        /// <summary>
        /// Takes the next order number from settings on first read when the number is blank, so
        /// even reading the property can use up a number.
        /// </summary>
        public string OrderNumber
        {
            get
            {
                // A number made only of spaces is also treated as blank and replaced by a newly
                // drawn one. The setter raises no notification.
                if (String.IsNullOrWhiteSpace(orderNumber))
                {
                    orderNumber = Settings.GetNextOrderNumber();
                }
                return orderNumber;
            }
            set
            {
                orderNumber = value;
            }
        }

        public bool ManualUnitCounts
        {
            get { return manualUnitCounts; }
            set
            {
                manualUnitCounts = value;
                OnPropertyChanged("ManualUnitCounts");
            }
        }
        public bool BirdProtectionStripe
        {
            get { return birdProtectionStripe; }
            set
            {
                birdProtectionStripe = value;
                OnPropertyChanged("BirdProtectionStripe");
            }
        }
        public bool AirGrid
        {
            get { return airGrid; }
            set
            {
                airGrid = value;
                OnPropertyChanged("AirGrid");
            }
        }

        public ApplicationMetaInfo ApplicationMetaInfo
        {
            get { return applicationMetaInfo; }
            set
            {
                applicationMetaInfo = value;
                OnPropertyChanged("ApplicationMetaInfo");
            }
        }

        /// <summary>
        /// The constructor sets this to DateTime.Now, so it holds local time unless a stored value
        /// replaces it.
        /// </summary>
        public DateTime CreationDate
        {
            get { return creationDate; }
            set
            {
                creationDate = value;
                OnPropertyChanged("CreationDate");
            }
        }

        /// <summary>
        /// Each of the three discounts is stored as given, with no range check.
        /// </summary>
        public double FirstCategoryProductsDiscount
        {
            get { return firstCategoryProductsDiscount; }
            set
            {
                firstCategoryProductsDiscount = value;
                OnPropertyChanged("FirstCategoryProductsDiscount");
            }
        }

        public double SecondCategoryProductsDiscount
        {
            get { return secondCategoryProductsDiscount; }
            set
            {
                secondCategoryProductsDiscount = value;
                OnPropertyChanged("SecondCategoryProductsDiscount");
            }
        }

        public double ThirdCategoryProductsDiscount
        {
            get { return thirdCategoryProductsDiscount; }
            set
            {
                thirdCategoryProductsDiscount = value;
                OnPropertyChanged("ThirdCategoryProductsDiscount");
            }
        }

        public DateTime LastUpdateDate
        {
            get { return lastUpdateDate; }
            set
            {
                lastUpdateDate = value;
                OnPropertyChanged("LastUpdateDate");
            }
        }

        // Data for pdf and excel file generation.
        public double ValueAddedTaxPercentage
        {
            get { return valueAddedTaxPercentage; }
            set
            {
                valueAddedTaxPercentage = value;
                OnPropertyChanged("ValueAddedTaxPercentage");
            }
        }
        /// <summary>
        /// UnresolvedPath and ResolvedPath functionality - property is in Order model because it must be unique for current document.
        /// </summary>
        public ImagePathResolver ImagePathResolver
        {
            get
            {
                // The resolver is built around this order and is not serialized, so a deserialized
                // order gets a new resolver on first read.
                if (imagePathResolver == null)
                    imagePathResolver = new ImagePathResolver(this);
                return imagePathResolver;
            }
            set { imagePathResolver = value; }
        }

        

        /// <summary>
        /// The event is excluded from serialization so that UI subscribers are not serialized along
        /// with the order.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so a subscriber that unsubscribes between the
        /// null check and the call cannot cause a null reference. The name must match the property
        /// name exactly for bindings to update.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        [NonSerializedAttribute]
        private ImagePathResolver imagePathResolver;


        private Projectant projectant;

        private Distributor distributor;

        [NonSerializedAttribute]
        private BetaRegionalManager betaRegionalManager;

        private string customRegionalManagerEmail;

        private string customRegionalManagerPhone;

        private bool useCustomRegionalManager;

        private Investor investor;

        /// <summary>
        /// Unlike most of the looked-up objects, the parties and order type are serialized and come
        /// back with the order.
        /// </summary>
        private Sponsor sponsor;

        private OrderTypes orderType;

        /// <summary>
        /// This field and the ones after it that are marked non-serialized come back as null or
        /// default after deserialization. Only the getters that rebuild them hide that.
        /// </summary>
        [NonSerializedAttribute]
        private Pricelist pricelist;

        [NonSerializedAttribute]
        private BetaCountry betaCountry;

        [NonSerializedAttribute]
        private BetaRegion betaRegion;

        [NonSerializedAttribute]
        private ProductFamily productFamily;

        [NonSerializedAttribute]
        private ProductCategory productCategory;

        [NonSerializedAttribute]
        private ProductDisplayCategory productDisplayCategory;

        private string snowSchemeSelection;

        private bool airConditionManual;

        private string airConditionManualValue;

        private bool dryRidge;

        [NonSerializedAttribute]
        private LocalizationCulture geographicCulture;

        [NonSerializedAttribute]
        private LocalizationCulture interfaceCulture;

        private double roofAngle;

        //Atomic
        private RoofBase roof;

        private List<RoofBase> bowWindows;

        private double brickReservePercentage;

        private bool rafterLengthOverFiveMeters;

        private double brickSchemeMeters;

        private int brickSchemePieces;

        private double additionalFoilStripe;

        private List<ShapeBase> shapes;
        private List<CalculableBase> simpleShapes;
        private List<CalculableBase> edges;

        private string buildingLocation;

        [NonSerializedAttribute]
        private BuildingType buildingType;
        /// <summary>
        /// The order number is serialized, so a deserialized order keeps its number and does not
        /// draw a new one.
        /// </summary>
        private string orderNumber;

        private bool manualUnitCounts;
        private bool birdProtectionStripe;
        private bool airGrid;

        private ApplicationMetaInfo applicationMetaInfo;
        private DateTime creationDate;

        private double firstCategoryProductsDiscount;
        private double secondCategoryProductsDiscount;
        private double thirdCategoryProductsDiscount;

        private DateTime lastUpdateDate;
        private double valueAddedTaxPercentage;

        /// <summary>
        /// Returns the first product in the price list with the given catalog number, or null;
        /// reading it may trigger a lazy price list load.
        /// </summary>
        public Product GetProductReferenceByCatalogNumber(string catalogNumber)
        {
            // Accessing Pricelist may load the current price list and its products through the
            // product service. Matching uses exact string equality, and only the first match is
            // returned.
            var product = this.Pricelist.Products.Where(item => item.CatalogNumber == catalogNumber).FirstOrDefault();

            return product;
        }

        /// <summary>
        /// A catalog number with no matching product is ignored without error. The nullable value,
        /// null included, is stored as given.
        /// </summary>
        public void SetDoesWantForProductByCatalogNumber(string catalogNumber, bool? doesWant)
        {
            var product = this.GetProductReferenceByCatalogNumber(catalogNumber);

            if (product != null)
            {
                product.DoesWant = doesWant;
            }
        }

        /// <summary>
        /// Reloads the products for the current price list; the product service decides which
        /// products are returned.
        /// </summary>
        public void ResolvePricelistAfterDisplayFamilyChanged()
        {
            // The products are replaced on the same price-list object. Unlike the Pricelist
            // setter, no unit counts or choices are copied across and no notification is raised.
            this.Pricelist.Products = ServicesRepository.Current.GetService<IProductService>().GetProductsForPricelist(this.Pricelist);
        }

        /// <summary>
        /// Setting these through their properties raises PropertyChanged, but no subscriber can be
        /// attached this early, so nothing is notified.
        /// </summary>
        public Order()
        {
            // The creation time and application metadata are stamped at construction, and
            // deserialization then overwrites them with the stored values.
            CreationDate = DateTime.Now;
            this.ApplicationMetaInfo = ApplicationMetaInfo.GetCurrentApplicationMetaInfo();
        }
    }
}
