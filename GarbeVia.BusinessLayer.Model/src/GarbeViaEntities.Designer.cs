#pragma warning disable 1591

namespace GarbeVia.BusinessLayer.Model {
    
    /// <summary>
    /// There are no comments for GarbeViaEntities in the schema.
    /// </summary>
    public partial class GarbeViaEntities : global::System.Data.Entity.Core.Objects.ObjectContext {
        /// <summary>
        /// Initializes a new GarbeViaEntities object using the connection string found in the 'GarbeViaEntities' section of the application configuration file.
        /// </summary>
        public GarbeViaEntities() : 
                base("name=GarbeViaEntities", "GarbeViaEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        
        /// <summary>
        /// Initialize a new GarbeViaEntities object.
        /// </summary>
        public GarbeViaEntities(string connectionString) : 
                base(connectionString, "GarbeViaEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        
        /// <summary>
        /// Initialize a new GarbeViaEntities object.
        /// </summary>
        public GarbeViaEntities(global::System.Data.Entity.Core.EntityClient.EntityConnection connection) : 
                base(connection, "GarbeViaEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
        partial void OnContextCreated();
        #region ObjectSet Properties
        /// <summary>
        /// There are no comments for BetaCountries in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<BetaCountry> BetaCountries {
            get {
                if ((_BetaCountries == null)) {
                    _BetaCountries = base.CreateObjectSet<BetaCountry>("BetaCountries");
                }
                return _BetaCountries;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<BetaCountry> _BetaCountries;
        /// <summary>
        /// There are no comments for BetaCountryLocalizations in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<BetaCountryLocalization> BetaCountryLocalizations {
            get {
                if ((_BetaCountryLocalizations == null)) {
                    _BetaCountryLocalizations = base.CreateObjectSet<BetaCountryLocalization>("BetaCountryLocalizations");
                }
                return _BetaCountryLocalizations;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<BetaCountryLocalization> _BetaCountryLocalizations;
        /// <summary>
        /// There are no comments for BetaOrders in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<BetaOrder> BetaOrders {
            get {
                if ((_BetaOrders == null)) {
                    _BetaOrders = base.CreateObjectSet<BetaOrder>("BetaOrders");
                }
                return _BetaOrders;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<BetaOrder> _BetaOrders;

        /// <summary>
        /// There are no comments for BetaRegionalManagers in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<BetaRegionalManager> BetaRegionalManagers {
            get {
                if ((_BetaRegionalManagers == null)) {
                    _BetaRegionalManagers = base.CreateObjectSet<BetaRegionalManager>("BetaRegionalManagers");
                }
                return _BetaRegionalManagers;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<BetaRegionalManager> _BetaRegionalManagers;
        /// <summary>
        /// There are no comments for BetaRegionLocalizations in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<BetaRegionLocalization> BetaRegionLocalizations {
            get {
                if ((_BetaRegionLocalizations == null)) {
                    _BetaRegionLocalizations = base.CreateObjectSet<BetaRegionLocalization>("BetaRegionLocalizations");
                }
                return _BetaRegionLocalizations;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<BetaRegionLocalization> _BetaRegionLocalizations;
        /// <summary>
        /// There are no comments for BetaRegions in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<BetaRegion> BetaRegions {
            get {
                if ((_BetaRegions == null)) {
                    _BetaRegions = base.CreateObjectSet<BetaRegion>("BetaRegions");
                }
                return _BetaRegions;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<BetaRegion> _BetaRegions;
        /// <summary>
        /// There are no comments for BuildingTypeLocalizations in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<BuildingTypeLocalization> BuildingTypeLocalizations {
            get {
                if ((_BuildingTypeLocalizations == null)) {
                    _BuildingTypeLocalizations = base.CreateObjectSet<BuildingTypeLocalization>("BuildingTypeLocalizations");
                }
                return _BuildingTypeLocalizations;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<BuildingTypeLocalization> _BuildingTypeLocalizations;
        /// <summary>
        /// There are no comments for BuildingTypes in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<BuildingType> BuildingTypes {
            get {
                if ((_BuildingTypes == null)) {
                    _BuildingTypes = base.CreateObjectSet<BuildingType>("BuildingTypes");
                }
                return _BuildingTypes;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<BuildingType> _BuildingTypes;
        /// <summary>
        /// There are no comments for Companies in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<Company> Companies {
            get {
                if ((_Companies == null)) {
                    _Companies = base.CreateObjectSet<Company>("Companies");
                }
                return _Companies;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<Company> _Companies;
        /// <summary>
        /// There are no comments for DocumentMetadata in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<DocumentMetadata> DocumentMetadata {
            get {
                if ((_DocumentMetadata == null)) {
                    _DocumentMetadata = base.CreateObjectSet<DocumentMetadata>("DocumentMetadata");
                }
                return _DocumentMetadata;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<DocumentMetadata> _DocumentMetadata;
        /// <summary>
        /// There are no comments for Documents in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<Document> Documents {
            get {
                if ((_Documents == null)) {
                    _Documents = base.CreateObjectSet<Document>("Documents");
                }
                return _Documents;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<Document> _Documents;
        /// <summary>
        /// There are no comments for LocalizationCountries in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<LocalizationCountry> LocalizationCountries {
            get {
                if ((_LocalizationCountries == null)) {
                    _LocalizationCountries = base.CreateObjectSet<LocalizationCountry>("LocalizationCountries");
                }
                return _LocalizationCountries;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<LocalizationCountry> _LocalizationCountries;
        /// <summary>
        /// There are no comments for PriceRows in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<PriceRow> PriceRows {
            get {
                if ((_PriceRows == null)) {
                    _PriceRows = base.CreateObjectSet<PriceRow>("PriceRows");
                }
                return _PriceRows;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<PriceRow> _PriceRows;

        /// <summary>
        /// There are no comments for ProductBranches in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<ProductBranch> ProductBranches {
            get {
                if ((_ProductBranches == null)) {
                    _ProductBranches = base.CreateObjectSet<ProductBranch>("ProductBranches");
                }
                return _ProductBranches;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<ProductBranch> _ProductBranches;
        /// <summary>
        /// There are no comments for ProductBranchLocalizations in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<ProductBranchLocalization> ProductBranchLocalizations {
            get {
                if ((_ProductBranchLocalizations == null)) {
                    _ProductBranchLocalizations = base.CreateObjectSet<ProductBranchLocalization>("ProductBranchLocalizations");
                }
                return _ProductBranchLocalizations;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<ProductBranchLocalization> _ProductBranchLocalizations;
        /// <summary>
        /// There are no comments for ProductCategories in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<ProductCategory> ProductCategories {
            get {
                if ((_ProductCategories == null)) {
                    _ProductCategories = base.CreateObjectSet<ProductCategory>("ProductCategories");
                }
                return _ProductCategories;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<ProductCategory> _ProductCategories;
        /// <summary>
        /// There are no comments for ProductDisplayCategories in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<ProductDisplayCategory> ProductDisplayCategories {
            get {
                if ((_ProductDisplayCategories == null)) {
                    _ProductDisplayCategories = base.CreateObjectSet<ProductDisplayCategory>("ProductDisplayCategories");
                }
                return _ProductDisplayCategories;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<ProductDisplayCategory> _ProductDisplayCategories;
        /// <summary>
        /// There are no comments for ProductDisplayCategoriesLocalizations in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<ProductDisplayCategoriesLocalization> ProductDisplayCategoriesLocalizations {
            get {
                if ((_ProductDisplayCategoriesLocalizations == null)) {
                    _ProductDisplayCategoriesLocalizations = base.CreateObjectSet<ProductDisplayCategoriesLocalization>("ProductDisplayCategoriesLocalizations");
                }
                return _ProductDisplayCategoriesLocalizations;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<ProductDisplayCategoriesLocalization> _ProductDisplayCategoriesLocalizations;

        /// <summary>
        /// There are no comments for ProductFamilies in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<ProductFamily> ProductFamilies {
            get {
                if ((_ProductFamilies == null)) {
                    _ProductFamilies = base.CreateObjectSet<ProductFamily>("ProductFamilies");
                }
                return _ProductFamilies;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<ProductFamily> _ProductFamilies;
        /// <summary>
        /// There are no comments for ProductLocalizations in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<ProductLocalization> ProductLocalizations {
            get {
                if ((_ProductLocalizations == null)) {
                    _ProductLocalizations = base.CreateObjectSet<ProductLocalization>("ProductLocalizations");
                }
                return _ProductLocalizations;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<ProductLocalization> _ProductLocalizations;
        /// <summary>
        /// There are no comments for Projectants in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<Projectant> Projectants {
            get {
                if ((_Projectants == null)) {
                    _Projectants = base.CreateObjectSet<Projectant>("Projectants");
                }
                return _Projectants;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<Projectant> _Projectants;

        /// <summary>
        /// There are no comments for Users in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<User> Users {
            get {
                if ((_Users == null)) {
                    _Users = base.CreateObjectSet<User>("Users");
                }
                return _Users;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<User> _Users;

        /// <summary>
        /// There are no comments for Products in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<Product> Products {
            get {
                if ((_Products == null)) {
                    _Products = base.CreateObjectSet<Product>("Products");
                }
                return _Products;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<Product> _Products;
        /// <summary>
        /// There are no comments for LocalizationCultures in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<LocalizationCulture> LocalizationCultures {
            get {
                if ((_LocalizationCultures == null)) {
                    _LocalizationCultures = base.CreateObjectSet<LocalizationCulture>("LocalizationCultures");
                }
                return _LocalizationCultures;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<LocalizationCulture> _LocalizationCultures;
        /// <summary>
        /// There are no comments for Pricelists in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<Pricelist> Pricelists {
            get {
                if ((_Pricelists == null)) {
                    _Pricelists = base.CreateObjectSet<Pricelist>("Pricelists");
                }
                return _Pricelists;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<Pricelist> _Pricelists;
        /// <summary>
        /// There are no comments for Prices in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<Price> Prices {
            get {
                if ((_Prices == null)) {
                    _Prices = base.CreateObjectSet<Price>("Prices");
                }
                return _Prices;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<Price> _Prices;
        /// <summary>
        /// There are no comments for BetaOrderMetadatas in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<BetaOrderMetadata> BetaOrderMetadatas {
            get {
                if ((_BetaOrderMetadatas == null)) {
                    _BetaOrderMetadatas = base.CreateObjectSet<BetaOrderMetadata>("BetaOrderMetadatas");
                }
                return _BetaOrderMetadatas;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<BetaOrderMetadata> _BetaOrderMetadatas;
        /// <summary>
        /// There are no comments for BetaImages in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<BetaImage> BetaImages
        {
            get
            {
                if ((_BetaImages == null))
                {
                    _BetaImages = base.CreateObjectSet<BetaImage>("BetaImages");
                }
                return _BetaImages;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<BetaImage> _BetaImages;

        #endregion
        #region AddTo Methods
        /// <summary>
        /// Deprecated Method for adding a new object to the BetaCountries EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBetaCountries(BetaCountry betaCountry) {
            base.AddObject("BetaCountries", betaCountry);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the BetaCountryLocalizations EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBetaCountryLocalizations(BetaCountryLocalization betaCountryLocalization) {
            base.AddObject("BetaCountryLocalizations", betaCountryLocalization);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BetaOrders EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBetaOrders(BetaOrder betaOrder) {
            base.AddObject("BetaOrders", betaOrder);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BetaRegionalManagers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBetaRegionalManagers(BetaRegionalManager betaRegionalManager) {
            base.AddObject("BetaRegionalManagers", betaRegionalManager);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BetaRegionLocalizations EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBetaRegionLocalizations(BetaRegionLocalization betaRegionLocalization) {
            base.AddObject("BetaRegionLocalizations", betaRegionLocalization);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BetaRegions EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBetaRegions(BetaRegion betaRegion) {
            base.AddObject("BetaRegions", betaRegion);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BuildingTypeLocalizations EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBuildingTypeLocalizations(BuildingTypeLocalization buildingTypeLocalization) {
            base.AddObject("BuildingTypeLocalizations", buildingTypeLocalization);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the BuildingTypes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBuildingTypes(BuildingType buildingType) {
            base.AddObject("BuildingTypes", buildingType);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Companies EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToCompanies(Company company) {
            base.AddObject("Companies", company);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the DocumentMetadata EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDocumentMetadata(DocumentMetadata documentMetadata) {
            base.AddObject("DocumentMetadata", documentMetadata);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Documents EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToDocuments(Document document) {
            base.AddObject("Documents", document);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the LocalizationCountries EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLocalizationCountries(LocalizationCountry localizationCountry) {
            base.AddObject("LocalizationCountries", localizationCountry);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the PriceRows EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPriceRows(PriceRow priceRow) {
            base.AddObject("PriceRows", priceRow);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ProductBranches EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProductBranches(ProductBranch productBranch) {
            base.AddObject("ProductBranches", productBranch);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ProductBranchLocalizations EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProductBranchLocalizations(ProductBranchLocalization productBranchLocalization) {
            base.AddObject("ProductBranchLocalizations", productBranchLocalization);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ProductCategories EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProductCategories(ProductCategory productCategory) {
            base.AddObject("ProductCategories", productCategory);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ProductDisplayCategories EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProductDisplayCategories(ProductDisplayCategory productDisplayCategory) {
            base.AddObject("ProductDisplayCategories", productDisplayCategory);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ProductDisplayCategoriesLocalizations EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProductDisplayCategoriesLocalizations(ProductDisplayCategoriesLocalization productDisplayCategoriesLocalization) {
            base.AddObject("ProductDisplayCategoriesLocalizations", productDisplayCategoriesLocalization);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ProductFamilies EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProductFamilies(ProductFamily productFamily) {
            base.AddObject("ProductFamilies", productFamily);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the ProductLocalizations EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProductLocalizations(ProductLocalization productLocalization) {
            base.AddObject("ProductLocalizations", productLocalization);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Projectants EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProjectants(Projectant projectant) {
            base.AddObject("Projectants", projectant);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Users EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUsers(User user) {
            base.AddObject("Users", user);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Products EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToProducts(Product product) {
            base.AddObject("Products", product);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the LocalizationCultures EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToLocalizationCultures(LocalizationCulture localizationCulture) {
            base.AddObject("LocalizationCultures", localizationCulture);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Pricelists EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPricelists(Pricelist pricelist) {
            base.AddObject("Pricelists", pricelist);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the Prices EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPrices(Price price) {
            base.AddObject("Prices", price);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the BetaOrderMetadatas EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBetaOrderMetadatas(BetaOrderMetadata betaOrderMetadata) {
            base.AddObject("BetaOrderMetadatas", betaOrderMetadata);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the BetaImages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBetaImages(BetaImage betaImage)
        {
            base.AddObject("BetaImages", betaImage);
        }
        #endregion

    }
}
#pragma warning restore 1591
