using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects.DataClasses;
using GarbeVia.BusinessLayer.Model;

// The model metadata that the entity attributes map onto: GarbeViaModel.csdl, .ssdl and .msl are
// embedded in this assembly. Every relationship name below is the one the navigation properties
// use, as written there.
[assembly: EdmSchema()]

#region EDM Relationship Metadata

[assembly: EdmRelationship("GarbeViaModel", "FK_BetaCountryLocalizations_BetaCountries", "BetaCountry", RelationshipMultiplicity.One, typeof(BetaCountry), "BetaCountryLocalization", RelationshipMultiplicity.Many, typeof(BetaCountryLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_LocalizationCountries_BetaCountries", "BetaCountry", RelationshipMultiplicity.One, typeof(BetaCountry), "LocalizationCountry", RelationshipMultiplicity.Many, typeof(LocalizationCountry), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_BetaRegions_BetaRegions", "BetaCountry", RelationshipMultiplicity.One, typeof(BetaCountry), "BetaRegion", RelationshipMultiplicity.Many, typeof(BetaRegion), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_BetaCountryLocalizations_LocalizationCultures", "LocalizationCulture", RelationshipMultiplicity.One, typeof(LocalizationCulture), "BetaCountryLocalization", RelationshipMultiplicity.Many, typeof(BetaCountryLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_BetaManagers_BetaRegions", "BetaRegion", RelationshipMultiplicity.One, typeof(BetaRegion), "BetaRegionalManager", RelationshipMultiplicity.Many, typeof(BetaRegionalManager), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_BetaRegionLocalizations_BetaRegions", "BetaRegion", RelationshipMultiplicity.One, typeof(BetaRegion), "BetaRegionLocalization", RelationshipMultiplicity.Many, typeof(BetaRegionLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_BetaRegions_Projectants", "BetaRegion", RelationshipMultiplicity.One, typeof(BetaRegion), "Projectant", RelationshipMultiplicity.Many, typeof(Projectant), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_BetaRegionLocalizations_LocalizationCultures", "LocalizationCulture", RelationshipMultiplicity.One, typeof(LocalizationCulture), "BetaRegionLocalization", RelationshipMultiplicity.Many, typeof(BetaRegionLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_BuildingTypeLocalizations_BuildingTypeLocalizations", "BuildingType", RelationshipMultiplicity.One, typeof(BuildingType), "BuildingTypeLocalization", RelationshipMultiplicity.Many, typeof(BuildingTypeLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_BuildingTypeLocalizations_LocalizationCultures", "LocalizationCulture", RelationshipMultiplicity.One, typeof(LocalizationCulture), "BuildingTypeLocalization", RelationshipMultiplicity.Many, typeof(BuildingTypeLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "CompaniesUsers", "Company", RelationshipMultiplicity.One, typeof(Company), "User", RelationshipMultiplicity.Many, typeof(User), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_Documents_DocumentMetadata", "Document", RelationshipMultiplicity.One, typeof(Document), "DocumentMetadata", RelationshipMultiplicity.Many, typeof(DocumentMetadata), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_LocalizationCountries_LocalizationCultures", "LocalizationCulture", RelationshipMultiplicity.One, typeof(LocalizationCulture), "LocalizationCountry", RelationshipMultiplicity.Many, typeof(LocalizationCountry), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_ProductBranchLocalizations_LocalizationCultures", "LocalizationCulture", RelationshipMultiplicity.One, typeof(LocalizationCulture), "ProductBranchLocalization", RelationshipMultiplicity.Many, typeof(ProductBranchLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_ProductDisplayCategoriesLocalizations_LocalizationCultures", "LocalizationCulture", RelationshipMultiplicity.One, typeof(LocalizationCulture), "ProductDisplayCategoriesLocalization", RelationshipMultiplicity.Many, typeof(ProductDisplayCategoriesLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_ProductLocalizations_LocalizationCultures", "LocalizationCulture", RelationshipMultiplicity.One, typeof(LocalizationCulture), "ProductLocalization", RelationshipMultiplicity.Many, typeof(ProductLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_ProductBranchLocalizations_ProductBranches", "ProductBranch", RelationshipMultiplicity.One, typeof(ProductBranch), "ProductBranchLocalization", RelationshipMultiplicity.Many, typeof(ProductBranchLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_ProductDisplayCategories_ProductCategories", "ProductCategory", RelationshipMultiplicity.One, typeof(ProductCategory), "ProductDisplayCategory", RelationshipMultiplicity.Many, typeof(ProductDisplayCategory), true)]
[assembly: EdmRelationship("GarbeViaModel", "ProductFamilies_ProductCategories", "ProductFamily", RelationshipMultiplicity.One, typeof(ProductFamily), "ProductCategory", RelationshipMultiplicity.Many, typeof(ProductCategory), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_ProductDisplayCategoriesLocalizations_ProductDisplayCategories", "ProductDisplayCategory", RelationshipMultiplicity.One, typeof(ProductDisplayCategory), "ProductDisplayCategoriesLocalization", RelationshipMultiplicity.Many, typeof(ProductDisplayCategoriesLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "ProductDisplayCategories_Prices", "ProductDisplayCategory", RelationshipMultiplicity.One, typeof(ProductDisplayCategory), "Price", RelationshipMultiplicity.Many, typeof(Price), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_ProductLocalizations_Products", "Product", RelationshipMultiplicity.One, typeof(Product), "ProductLocalization", RelationshipMultiplicity.Many, typeof(ProductLocalization), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_Products_ProductBranches", "ProductBranch", RelationshipMultiplicity.One, typeof(ProductBranch), "Product", RelationshipMultiplicity.Many, typeof(Product), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_Prices_Pricelists", "Pricelist", RelationshipMultiplicity.One, typeof(Pricelist), "Price", RelationshipMultiplicity.Many, typeof(Price), true)]
[assembly: EdmRelationship("GarbeViaModel", "FK_Prices_Products", "Product", RelationshipMultiplicity.One, typeof(Product), "Price", RelationshipMultiplicity.Many, typeof(Price), true)]

#endregion
