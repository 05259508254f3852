-- Schema and seed data of the local database: one table per entity set of GarbeViaEntities,
-- columns in the order of the entity's properties with the Guid key first. Guids are written in
-- lower case (BinaryGUID=False stores them as text); every LastChange lies in the past.

CREATE TABLE BetaCountries (
    BetaCountryId uniqueidentifier NOT NULL PRIMARY KEY,
    LastChange datetime NOT NULL
);
CREATE TABLE BetaCountryLocalizations (
    BetaCountryLocalizationId uniqueidentifier NOT NULL PRIMARY KEY,
    BetaCountryId uniqueidentifier NOT NULL,
    LocalizationCultureId uniqueidentifier NOT NULL,
    BetaCountryName nvarchar NOT NULL,
    BetaCountryShortName nvarchar NOT NULL,
    LastChange datetime NOT NULL
);
CREATE TABLE BetaOrders (
    BetaOrderId uniqueidentifier NOT NULL PRIMARY KEY,
    Data blob NOT NULL,
    LastChange datetime NOT NULL
);
CREATE TABLE BetaManagers (
    BetaManagerId uniqueidentifier NOT NULL PRIMARY KEY,
    Name nvarchar NOT NULL,
    PhoneNumber nvarchar NOT NULL,
    Email nvarchar NOT NULL,
    Description nvarchar NOT NULL,
    BetaRegionId uniqueidentifier NOT NULL,
    LastChange datetime
);
CREATE TABLE BetaRegionLocalizations (
    BetaRegionLocalizationId uniqueidentifier NOT NULL PRIMARY KEY,
    BetaRegionId uniqueidentifier NOT NULL,
    LocalizationCultureId uniqueidentifier NOT NULL,
    BetaRegionName nvarchar NOT NULL,
    BetaRegionDescription nvarchar NOT NULL,
    LastChange datetime
);
CREATE TABLE BetaRegions (
    BetaRegionId uniqueidentifier NOT NULL PRIMARY KEY,
    BetaIdNumber int NOT NULL,
    BetaCountryId uniqueidentifier NOT NULL,
    LastChange datetime,
    IsActive bit NOT NULL
);
CREATE TABLE BuildingTypeLocalizations (
    LocalizationId uniqueidentifier NOT NULL PRIMARY KEY,
    BuildingTypeId uniqueidentifier NOT NULL,
    CultureId uniqueidentifier NOT NULL,
    BuildingTypeName nvarchar NOT NULL,
    BuildingTypeFullName nvarchar NOT NULL,
    LastChange datetime
);
CREATE TABLE BuildingTypes (
    BuildingTypeId uniqueidentifier NOT NULL PRIMARY KEY,
    LastChange datetime
);
CREATE TABLE Companies (
    CompanyId uniqueidentifier NOT NULL PRIMARY KEY,
    Name nvarchar NOT NULL,
    City nvarchar,
    Street nvarchar,
    BuildingNumber nvarchar,
    PostalCode nvarchar,
    ICO nvarchar,
    DIC nvarchar,
    Email nvarchar,
    Phone nvarchar,
    LastChange datetime NOT NULL,
    Deleted bit NOT NULL
);
CREATE TABLE DocumentMetadata (
    DocumentMetadataId uniqueidentifier NOT NULL PRIMARY KEY,
    Name nvarchar NOT NULL,
    Length int,
    DocumentId uniqueidentifier NOT NULL,
    LastChange datetime NOT NULL,
    Deleted bit NOT NULL
);
CREATE TABLE Documents (
    DocumentId uniqueidentifier NOT NULL PRIMARY KEY,
    Content blob,
    LastChange datetime NOT NULL
);
CREATE TABLE LocalizationCountries (
    LocalizationCountryId uniqueidentifier NOT NULL PRIMARY KEY,
    BetaCountryId uniqueidentifier NOT NULL,
    LocalizationCultreId uniqueidentifier NOT NULL,
    LastChange datetime
);
CREATE TABLE PriceRows (
    PriceRowId uniqueidentifier NOT NULL PRIMARY KEY,
    Name nvarchar NOT NULL
);
CREATE TABLE ProductBranches (
    ProductBranchId uniqueidentifier NOT NULL PRIMARY KEY,
    LastChange datetime NOT NULL
);
CREATE TABLE ProductBranchLocalizations (
    LocalizationId uniqueidentifier NOT NULL PRIMARY KEY,
    ProductBranchId uniqueidentifier NOT NULL,
    LocalizationCultureId uniqueidentifier NOT NULL,
    ProductBranchName nvarchar NOT NULL,
    LastChange datetime NOT NULL
);
CREATE TABLE ProductCategories (
    ProductCategoryId uniqueidentifier NOT NULL PRIMARY KEY,
    ProductFamilyId uniqueidentifier NOT NULL,
    Name nvarchar NOT NULL,
    LastChange datetime
);
CREATE TABLE ProductDisplayCategories (
    DisplayCategoryId uniqueidentifier NOT NULL PRIMARY KEY,
    ProductCategoryId uniqueidentifier NOT NULL,
    CategoryColorHexString nvarchar NOT NULL,
    LastChange datetime
);
CREATE TABLE ProductDisplayCategoriesLocalizations (
    LocalizationId uniqueidentifier NOT NULL PRIMARY KEY,
    DisplayCategoryId uniqueidentifier NOT NULL,
    CultureId uniqueidentifier NOT NULL,
    CategoryName nvarchar NOT NULL,
    LastChange datetime
);
CREATE TABLE ProductFamilies (
    ProductFamilyId uniqueidentifier NOT NULL PRIMARY KEY,
    Name nvarchar NOT NULL,
    LastChange datetime
);
CREATE TABLE ProductLocalizations (
    LocalizationId uniqueidentifier NOT NULL PRIMARY KEY,
    LocalizationCultureId uniqueidentifier NOT NULL,
    ProductId uniqueidentifier NOT NULL,
    ProductName nvarchar NOT NULL,
    ProductUnit nvarchar NOT NULL,
    LastChange datetime NOT NULL
);
CREATE TABLE Projectants (
    ProjectantId uniqueidentifier NOT NULL PRIMARY KEY,
    BetaRegionId uniqueidentifier NOT NULL,
    ICO nvarchar,
    CompanyName nvarchar,
    Name nvarchar,
    StreetName nvarchar,
    City nvarchar,
    PostalCode nvarchar,
    PhoneNumber nvarchar,
    FaxNumber nvarchar,
    Email nvarchar,
    SharePercentage int NOT NULL,
    Contract bit NOT NULL,
    Deleted bit NOT NULL,
    LastChange datetime NOT NULL
);
CREATE TABLE Users (
    UserId uniqueidentifier NOT NULL PRIMARY KEY,
    CompanyId uniqueidentifier NOT NULL,
    UserName nvarchar NOT NULL,
    UserPassword blob NOT NULL,
    Name nvarchar,
    Surname nvarchar,
    Email nvarchar,
    PhoneNumber nvarchar,
    IsBetaUser bit NOT NULL,
    IsCompanyAdmin bit NOT NULL,
    Deleted bit NOT NULL,
    LastChange datetime NOT NULL
);
CREATE TABLE Products (
    ProductId uniqueidentifier NOT NULL PRIMARY KEY,
    ProductBranchId uniqueidentifier NOT NULL,
    CatalogNumber nvarchar NOT NULL,
    LastChange datetime NOT NULL,
    DoesWant bit NULL
);
CREATE TABLE LocalizationCultures (
    CultureId uniqueidentifier NOT NULL PRIMARY KEY,
    Name nvarchar NOT NULL,
    CultureCurrency nvarchar NOT NULL,
    LastChange datetime NOT NULL
);
CREATE TABLE Pricelists (
    PricelistId uniqueidentifier NOT NULL PRIMARY KEY,
    PriceRowId uniqueidentifier NOT NULL,
    Currency nvarchar NOT NULL,
    ValidFrom datetime NOT NULL,
    LastChange datetime NOT NULL
);
CREATE TABLE Prices (
    PriceId uniqueidentifier NOT NULL PRIMARY KEY,
    PricelistId uniqueidentifier NOT NULL,
    ProductId uniqueidentifier NOT NULL,
    ProductCategoryId uniqueidentifier NOT NULL,
    ProductPrice decimal(18,2) NOT NULL,
    LastChange datetime NOT NULL
);
CREATE TABLE BetaOrderMetadata (
    RecordId uniqueidentifier NOT NULL PRIMARY KEY,
    ProjectantId uniqueidentifier NOT NULL,
    BetaRegionId uniqueidentifier NOT NULL,
    BetaCountryId uniqueidentifier NOT NULL,
    UserId uniqueidentifier NOT NULL,
    ProductFamilyId uniqueidentifier NOT NULL,
    ProductCategoryId uniqueidentifier NOT NULL,
    DateAdded datetime NOT NULL,
    OrderNumber nvarchar NOT NULL,
    BuildingLocation nvarchar NOT NULL,
    BuildingTypeId uniqueidentifier NOT NULL,
    LastChange datetime NOT NULL,
    TotalArea decimal(18,2) NOT NULL,
    BetaOrderId uniqueidentifier NOT NULL,
    Deleted bit NOT NULL,
    CompanyName nvarchar NOT NULL,
    Customer nvarchar NOT NULL,
    Investor nvarchar NOT NULL,
    IsPaid bit NOT NULL
);
CREATE TABLE BetaImages (
    ImageId uniqueidentifier NOT NULL PRIMARY KEY,
    ImageData blob NOT NULL,
    ImageName nvarchar NOT NULL,
    LastChange datetime NOT NULL,
    Deleted bit NOT NULL
);

-- Cultures: cs-CZ first, it is the default geographic culture.
INSERT INTO LocalizationCultures VALUES ('0c755a9d-e60c-5056-902d-8dace32825e9', 'cs-CZ', 'CZK', '2012-01-01 00:00:00');
INSERT INTO LocalizationCultures VALUES ('87509d8b-d879-5a17-9872-33958bbd8c0a', 'sk-SK', 'EUR', '2012-01-01 00:00:00');
INSERT INTO PriceRows VALUES ('e7d87f79-4e81-5b5c-91f4-9dcec84108f7', 'cs-CZ');
INSERT INTO PriceRows VALUES ('a0ba5a26-fd60-5ea4-aa57-d1feefbefa0f', 'sk-SK');

-- Countries with the Guids of SupportedLanguages.
INSERT INTO BetaCountries VALUES ('6d374baf-d67b-49cb-9aad-c32741c3c82c', '2012-01-01 00:00:00');
INSERT INTO BetaCountries VALUES ('943dd01d-bad6-45c6-a648-821db764ede4', '2012-01-01 00:00:00');
INSERT INTO BetaCountryLocalizations VALUES ('6e67fd2f-a0d8-555e-9b10-5b15c3aff93e', '6d374baf-d67b-49cb-9aad-c32741c3c82c', '0c755a9d-e60c-5056-902d-8dace32825e9', 'Česká republika', 'CZ', '2012-01-01 00:00:00');
INSERT INTO BetaCountryLocalizations VALUES ('9625d4e4-6f27-598f-aedf-983c6275f879', '6d374baf-d67b-49cb-9aad-c32741c3c82c', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'Česká republika', 'CZ', '2012-01-01 00:00:00');
INSERT INTO BetaCountryLocalizations VALUES ('2b51b895-6996-559a-9b1e-9830d165af90', '943dd01d-bad6-45c6-a648-821db764ede4', '0c755a9d-e60c-5056-902d-8dace32825e9', 'Slovensko', 'SK', '2012-01-01 00:00:00');
INSERT INTO BetaCountryLocalizations VALUES ('6f361e0b-cc86-585c-b8ed-859db180c874', '943dd01d-bad6-45c6-a648-821db764ede4', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'Slovensko', 'SK', '2012-01-01 00:00:00');
INSERT INTO LocalizationCountries VALUES ('8bd6f004-cff5-577b-a228-2a27185526be', '6d374baf-d67b-49cb-9aad-c32741c3c82c', '0c755a9d-e60c-5056-902d-8dace32825e9', '2012-01-01 00:00:00');
INSERT INTO LocalizationCountries VALUES ('ddcddcfd-ef01-51a7-a245-22d0801be007', '943dd01d-bad6-45c6-a648-821db764ede4', '87509d8b-d879-5a17-9872-33958bbd8c0a', '2012-01-01 00:00:00');

-- Regions, each with a regional manager; f523152f-... always uses a custom manager.
INSERT INTO BetaRegions VALUES ('a53ea46a-07c4-591d-aff6-75f726d1ab12', 1, '6d374baf-d67b-49cb-9aad-c32741c3c82c', '2012-01-01 00:00:00', 1);
INSERT INTO BetaRegionLocalizations VALUES ('e17c0b08-ad37-553b-9097-902be85c6756', 'a53ea46a-07c4-591d-aff6-75f726d1ab12', '0c755a9d-e60c-5056-902d-8dace32825e9', 'Čechy', 'Region 1', '2012-01-01 00:00:00');
INSERT INTO BetaRegionLocalizations VALUES ('abe1db0a-8183-524e-9cae-a39a3413096b', 'a53ea46a-07c4-591d-aff6-75f726d1ab12', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'Čechy', 'Region 1', '2012-01-01 00:00:00');
INSERT INTO BetaManagers VALUES ('cebcfc20-dc73-57ce-95ca-750d5d5e9e7b', 'Regionální manažer 1', '+420 000 000 001', 'region1@example.com', 'Čechy', 'a53ea46a-07c4-591d-aff6-75f726d1ab12', '2012-01-01 00:00:00');
INSERT INTO BetaRegions VALUES ('d2e31128-f363-5a05-9648-0d1df80acc6c', 2, '6d374baf-d67b-49cb-9aad-c32741c3c82c', '2012-01-01 00:00:00', 1);
INSERT INTO BetaRegionLocalizations VALUES ('30486cce-8643-52eb-bccd-f182cddaf731', 'd2e31128-f363-5a05-9648-0d1df80acc6c', '0c755a9d-e60c-5056-902d-8dace32825e9', 'Morava', 'Region 2', '2012-01-01 00:00:00');
INSERT INTO BetaRegionLocalizations VALUES ('f60cbbf3-d74f-5369-9788-264746dc26fa', 'd2e31128-f363-5a05-9648-0d1df80acc6c', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'Morava', 'Region 2', '2012-01-01 00:00:00');
INSERT INTO BetaManagers VALUES ('d014146b-a53d-5c91-b9ca-75cb507f951e', 'Regionální manažer 2', '+420 000 000 002', 'region2@example.com', 'Morava', 'd2e31128-f363-5a05-9648-0d1df80acc6c', '2012-01-01 00:00:00');
INSERT INTO BetaRegions VALUES ('f523152f-fdcd-4a78-b8e1-67d01decd3e8', 3, '6d374baf-d67b-49cb-9aad-c32741c3c82c', '2012-01-01 00:00:00', 1);
INSERT INTO BetaRegionLocalizations VALUES ('82e87c15-7925-502f-a24f-7a346b20d17f', 'f523152f-fdcd-4a78-b8e1-67d01decd3e8', '0c755a9d-e60c-5056-902d-8dace32825e9', 'Ostatní', 'Region 3', '2012-01-01 00:00:00');
INSERT INTO BetaRegionLocalizations VALUES ('932dd576-8f71-57f2-8ef2-691605cb2bd7', 'f523152f-fdcd-4a78-b8e1-67d01decd3e8', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'Ostatné', 'Region 3', '2012-01-01 00:00:00');
INSERT INTO BetaManagers VALUES ('291b44a7-5546-5333-ab88-f0ef65863dfd', 'Regionální manažer 3', '+420 000 000 003', 'region3@example.com', 'Ostatní', 'f523152f-fdcd-4a78-b8e1-67d01decd3e8', '2012-01-01 00:00:00');
INSERT INTO BetaRegions VALUES ('22a283e1-9d9d-5159-a7dc-bbf4e914d555', 4, '943dd01d-bad6-45c6-a648-821db764ede4', '2012-01-01 00:00:00', 1);
INSERT INTO BetaRegionLocalizations VALUES ('6438a777-7172-54f3-95dc-44ef0fdf6596', '22a283e1-9d9d-5159-a7dc-bbf4e914d555', '0c755a9d-e60c-5056-902d-8dace32825e9', 'Slovensko', 'Region 4', '2012-01-01 00:00:00');
INSERT INTO BetaRegionLocalizations VALUES ('33e6cae3-b36c-58a0-be27-204fe7c53bb9', '22a283e1-9d9d-5159-a7dc-bbf4e914d555', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'Slovensko', 'Region 4', '2012-01-01 00:00:00');
INSERT INTO BetaManagers VALUES ('9bbd554f-8e19-5002-9bb7-74c118ae3ae8', 'Regionální manažer 4', '+420 000 000 004', 'region4@example.com', 'Slovensko', '22a283e1-9d9d-5159-a7dc-bbf4e914d555', '2012-01-01 00:00:00');

-- Building types.
INSERT INTO BuildingTypes VALUES ('dbeea9c3-120e-536b-80f0-7b1f88e5110e', '2012-01-01 00:00:00');
INSERT INTO BuildingTypeLocalizations VALUES ('c01e41a9-f8f3-586a-8e8f-d431ff919c9b', 'dbeea9c3-120e-536b-80f0-7b1f88e5110e', '0c755a9d-e60c-5056-902d-8dace32825e9', 'RD', 'Rodinný dům', '2012-01-01 00:00:00');
INSERT INTO BuildingTypeLocalizations VALUES ('0f1eb3fd-6406-5632-bdab-78c472eefca7', 'dbeea9c3-120e-536b-80f0-7b1f88e5110e', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'RD', 'Rodinný dom', '2012-01-01 00:00:00');
INSERT INTO BuildingTypes VALUES ('bc86fafc-6bdb-5a39-8c12-4ff389f3e702', '2012-01-01 00:00:00');
INSERT INTO BuildingTypeLocalizations VALUES ('41c9361f-3d51-51a4-bf18-c080c1f2dc59', 'bc86fafc-6bdb-5a39-8c12-4ff389f3e702', '0c755a9d-e60c-5056-902d-8dace32825e9', 'BD', 'Bytový dům', '2012-01-01 00:00:00');
INSERT INTO BuildingTypeLocalizations VALUES ('4feb5a8c-005b-5280-bfd1-e6db62fda941', 'bc86fafc-6bdb-5a39-8c12-4ff389f3e702', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'BD', 'Bytový dom', '2012-01-01 00:00:00');

-- Product families, categories and the display categories the price-list import names.
INSERT INTO ProductFamilies VALUES ('4fd77f16-4099-5d36-95cf-ac06c8d0b995', 'BETA', '2012-01-01 00:00:00');
INSERT INTO ProductCategories VALUES ('f84c2a03-af76-5acd-a712-4c8127b6005a', '4fd77f16-4099-5d36-95cf-ac06c8d0b995', 'ELEGANT', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 'f84c2a03-af76-5acd-a712-4c8127b6005a', '#FF8B1A1A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('c62706b8-8373-5814-b72e-15534b644675', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ELEGANT 1', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('aaa264f7-65d4-5e88-9dcd-90f8478cfe38', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'ELEGANT 1', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('878e9def-8a4f-4763-82c2-fd5d4e6f02b6', 'f84c2a03-af76-5acd-a712-4c8127b6005a', '#FF5A3A2A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('deb232c9-b77f-5189-9b94-24daf9cf3dac', '878e9def-8a4f-4763-82c2-fd5d4e6f02b6', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ELEGANT 2', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('57cc0e15-be80-530f-89e8-ea906dc90b02', '878e9def-8a4f-4763-82c2-fd5d4e6f02b6', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'ELEGANT 2', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('f60842c5-e26a-4596-a9a6-46c3c0358b13', 'f84c2a03-af76-5acd-a712-4c8127b6005a', '#FF2F2F2F', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('edd7b9ea-e49f-5937-b04b-9286fdfa33f6', 'f60842c5-e26a-4596-a9a6-46c3c0358b13', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ELEGANT 3', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('1c5937f6-89e9-5ca3-9535-fa5b2872a0be', 'f60842c5-e26a-4596-a9a6-46c3c0358b13', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'ELEGANT 3', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('a5b6fe8d-870a-4a74-a893-bc08f137c616', 'f84c2a03-af76-5acd-a712-4c8127b6005a', '#FF7A1F3D', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('354b4415-91d6-5215-8394-c028ef0d1a76', 'a5b6fe8d-870a-4a74-a893-bc08f137c616', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ELEGANT 4', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('9f2379ab-59b2-5bda-807d-178510daa21f', 'a5b6fe8d-870a-4a74-a893-bc08f137c616', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'ELEGANT 4', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('b1c9b38c-8d74-428c-af1f-772d656a5deb', 'f84c2a03-af76-5acd-a712-4c8127b6005a', '#FF8C5A2B', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('ca70d1bb-db0a-5bce-9eb2-1d2022beb707', 'b1c9b38c-8d74-428c-af1f-772d656a5deb', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ELEGANT 5', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('40911fa5-cf01-5d0a-a727-1d7a6796bb69', 'b1c9b38c-8d74-428c-af1f-772d656a5deb', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'ELEGANT 5', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('b66e85cf-7290-46c0-bdf5-c3f7723ef46c', 'f84c2a03-af76-5acd-a712-4c8127b6005a', '#FF2E5E3A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('b6ae5a16-64ad-5d7f-9038-097f70f0d53d', 'b66e85cf-7290-46c0-bdf5-c3f7723ef46c', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ELEGANT 6', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('8a602bb7-8ade-57a2-a28e-53805e49c6f6', 'b66e85cf-7290-46c0-bdf5-c3f7723ef46c', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'ELEGANT 6', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('b514e3cf-6056-4e99-87e6-50bfa17de794', 'f84c2a03-af76-5acd-a712-4c8127b6005a', '#FF2A4A7A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('384bdcfd-612c-50ba-91ea-398dcf3c039f', 'b514e3cf-6056-4e99-87e6-50bfa17de794', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ELEGANT 7', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('4210b979-72e5-50d8-bc52-51d4633db010', 'b514e3cf-6056-4e99-87e6-50bfa17de794', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'ELEGANT 7', '2012-01-01 00:00:00');
INSERT INTO ProductCategories VALUES ('84def3bf-0e57-589b-86e0-3e72cf4e35f3', '4fd77f16-4099-5d36-95cf-ac06c8d0b995', 'BRILIANT', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('58510ff9-ee30-4ed0-98a8-2f8a819ec69f', '84def3bf-0e57-589b-86e0-3e72cf4e35f3', '#FF8B1A1A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('6dee0c2b-60eb-559a-b39c-5c95c0201d33', '58510ff9-ee30-4ed0-98a8-2f8a819ec69f', '0c755a9d-e60c-5056-902d-8dace32825e9', 'BRILIANT 1', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('12c220f7-a77f-50df-95c7-069541c65772', '58510ff9-ee30-4ed0-98a8-2f8a819ec69f', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'BRILIANT 1', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('d07f694f-fe08-45a7-a72e-406f11dfa8e9', '84def3bf-0e57-589b-86e0-3e72cf4e35f3', '#FF5A3A2A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('c56f3f0b-305c-5046-9b8a-3ba985f98710', 'd07f694f-fe08-45a7-a72e-406f11dfa8e9', '0c755a9d-e60c-5056-902d-8dace32825e9', 'BRILIANT 2', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('b5544645-0137-5284-96a1-f182187f0d37', 'd07f694f-fe08-45a7-a72e-406f11dfa8e9', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'BRILIANT 2', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('6b24a7f5-6d96-4a08-bf7d-bc2bc52951ef', '84def3bf-0e57-589b-86e0-3e72cf4e35f3', '#FF2F2F2F', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('500e6118-979b-53d0-988e-66838fb27e71', '6b24a7f5-6d96-4a08-bf7d-bc2bc52951ef', '0c755a9d-e60c-5056-902d-8dace32825e9', 'BRILIANT 3', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('4ecc72a1-3df6-5ecf-8b1b-11924f40ff77', '6b24a7f5-6d96-4a08-bf7d-bc2bc52951ef', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'BRILIANT 3', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('107bbe71-61b0-4233-ac5b-dd565bfc9140', '84def3bf-0e57-589b-86e0-3e72cf4e35f3', '#FF7A1F3D', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('0710e06b-ccd8-5a20-a3a0-82f9f2fada1c', '107bbe71-61b0-4233-ac5b-dd565bfc9140', '0c755a9d-e60c-5056-902d-8dace32825e9', 'BRILIANT 4', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('9abd7f49-b225-53b7-9c6b-9e9d1207f312', '107bbe71-61b0-4233-ac5b-dd565bfc9140', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'BRILIANT 4', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('6a76c7b9-7566-4d89-9637-51333d378fb3', '84def3bf-0e57-589b-86e0-3e72cf4e35f3', '#FF8C5A2B', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('ea5cf558-f6bb-54dc-8af8-2582577885db', '6a76c7b9-7566-4d89-9637-51333d378fb3', '0c755a9d-e60c-5056-902d-8dace32825e9', 'BRILIANT 5', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('a7e852d7-48a3-59e5-a948-5f8f6e3b447e', '6a76c7b9-7566-4d89-9637-51333d378fb3', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'BRILIANT 5', '2012-01-01 00:00:00');
INSERT INTO ProductCategories VALUES ('88670967-32f1-50cc-8922-dfbbecba20d6', '4fd77f16-4099-5d36-95cf-ac06c8d0b995', 'EFEKT', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('9e04152f-e874-44b8-99bd-68d1f287c6f9', '88670967-32f1-50cc-8922-dfbbecba20d6', '#FF8B1A1A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('4525033f-bebd-5ccb-83e4-5af9e385c18b', '9e04152f-e874-44b8-99bd-68d1f287c6f9', '0c755a9d-e60c-5056-902d-8dace32825e9', 'EFEKT 1', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('9fe69712-8d15-59bc-9cbb-8dd56975d695', '9e04152f-e874-44b8-99bd-68d1f287c6f9', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'EFEKT 1', '2012-01-01 00:00:00');
INSERT INTO ProductCategories VALUES ('e32570c5-2513-56de-8cde-7b4fa3b7e6e4', '4fd77f16-4099-5d36-95cf-ac06c8d0b995', 'STANDARD', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('3c023ae8-efa9-43c4-a877-9cd4cb0707c9', 'e32570c5-2513-56de-8cde-7b4fa3b7e6e4', '#FF8B1A1A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('54c53a9e-2bf4-5772-8a0b-c243b98a44b5', '3c023ae8-efa9-43c4-a877-9cd4cb0707c9', '0c755a9d-e60c-5056-902d-8dace32825e9', 'STANDARD 1', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('eff8dac7-2bbe-583c-bea7-b97cfd14e1ec', '3c023ae8-efa9-43c4-a877-9cd4cb0707c9', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'STANDARD 1', '2012-01-01 00:00:00');
INSERT INTO ProductFamilies VALUES ('1cde448b-a6d6-5328-9a9a-7628deef7a2d', 'HODONKA', '2012-01-01 00:00:00');
INSERT INTO ProductCategories VALUES ('92a3ec22-e883-513a-8fb4-e1185b5fca3e', '1cde448b-a6d6-5328-9a9a-7628deef7a2d', 'ELEGANT', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('ee467b98-b2e9-4d7a-843a-e00e2be166b0', '92a3ec22-e883-513a-8fb4-e1185b5fca3e', '#FF8B1A1A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('cf341799-a3dc-5309-91f8-b28efa89aa8e', 'ee467b98-b2e9-4d7a-843a-e00e2be166b0', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ELEGANT 1', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('e898c77e-529d-5727-b4df-f67393eadb8d', 'ee467b98-b2e9-4d7a-843a-e00e2be166b0', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'ELEGANT 1', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('8b3100e9-fd3c-49a7-9adf-df357bf77dc3', '92a3ec22-e883-513a-8fb4-e1185b5fca3e', '#FF5A3A2A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('3549fb32-5301-5e88-9928-8cfa9fb06db0', '8b3100e9-fd3c-49a7-9adf-df357bf77dc3', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ELEGANT 2', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('2f6b1038-4380-5d21-9a22-2c7c1ed9ac93', '8b3100e9-fd3c-49a7-9adf-df357bf77dc3', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'ELEGANT 2', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('b7a68fe4-0c76-4436-8a9b-3441f84671b2', '92a3ec22-e883-513a-8fb4-e1185b5fca3e', '#FF2F2F2F', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('4322f2e6-67b4-597d-a12f-8a23ab15098c', 'b7a68fe4-0c76-4436-8a9b-3441f84671b2', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ELEGANT 3', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('c8382383-a4e0-5e14-ab79-9370b5a301ad', 'b7a68fe4-0c76-4436-8a9b-3441f84671b2', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'ELEGANT 3', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('512a65bf-7d4f-46ae-bd9d-81662b56532f', '92a3ec22-e883-513a-8fb4-e1185b5fca3e', '#FF7A1F3D', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('d5680db6-d58a-5770-af31-91e8efb60c26', '512a65bf-7d4f-46ae-bd9d-81662b56532f', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ELEGANT 4', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('aa4d86bf-6dd7-50db-8cab-06c931b3b2f8', '512a65bf-7d4f-46ae-bd9d-81662b56532f', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'ELEGANT 4', '2012-01-01 00:00:00');
INSERT INTO ProductCategories VALUES ('b06be3d1-930f-505c-9efa-61774de25c2d', '1cde448b-a6d6-5328-9a9a-7628deef7a2d', 'BRILIANT', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('0eab1a12-c313-45ff-8826-450d44ed8678', 'b06be3d1-930f-505c-9efa-61774de25c2d', '#FF8B1A1A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('28e4c875-3f58-5ab5-abd4-70746650c482', '0eab1a12-c313-45ff-8826-450d44ed8678', '0c755a9d-e60c-5056-902d-8dace32825e9', 'BRILIANT 1', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('d011bd93-c965-5bd7-926d-32acdf5443a0', '0eab1a12-c313-45ff-8826-450d44ed8678', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'BRILIANT 1', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('6171bd68-f855-4a26-bb30-2b2232d5846e', 'b06be3d1-930f-505c-9efa-61774de25c2d', '#FF5A3A2A', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('d99fbbff-9afc-5a04-8ceb-ca57b112d41e', '6171bd68-f855-4a26-bb30-2b2232d5846e', '0c755a9d-e60c-5056-902d-8dace32825e9', 'BRILIANT 2', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('f79ba1af-aab7-5dcc-9012-7aae7678e017', '6171bd68-f855-4a26-bb30-2b2232d5846e', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'BRILIANT 2', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('b072efb2-12da-4fa3-8272-c4116fac8865', 'b06be3d1-930f-505c-9efa-61774de25c2d', '#FF2F2F2F', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('f95d33f5-2319-56ac-95ed-8c905acb193c', 'b072efb2-12da-4fa3-8272-c4116fac8865', '0c755a9d-e60c-5056-902d-8dace32825e9', 'BRILIANT 3', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('39dd3812-5cdc-53a7-b6e5-d7e547da36b9', 'b072efb2-12da-4fa3-8272-c4116fac8865', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'BRILIANT 3', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategories VALUES ('5ae13d18-e12b-47b3-b8f2-24f01ba76306', 'b06be3d1-930f-505c-9efa-61774de25c2d', '#FF7A1F3D', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('9ea2691a-409d-5284-b83f-c34ffe612698', '5ae13d18-e12b-47b3-b8f2-24f01ba76306', '0c755a9d-e60c-5056-902d-8dace32825e9', 'BRILIANT 4', '2012-01-01 00:00:00');
INSERT INTO ProductDisplayCategoriesLocalizations VALUES ('a75cf312-55df-5aca-9685-c3b114fd1ca6', '5ae13d18-e12b-47b3-b8f2-24f01ba76306', '87509d8b-d879-5a17-9872-33958bbd8c0a', 'BRILIANT 4', '2012-01-01 00:00:00');

-- Product branches: the groups of the calculation rules.
INSERT INTO ProductBranches VALUES ('7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '2012-01-01 00:00:00');
INSERT INTO ProductBranchLocalizations VALUES ('ce690b9f-91ff-5450-8817-24a0dbeea9cd', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '0c755a9d-e60c-5056-902d-8dace32825e9', 'Roszírka za taškovou krytinu', '2012-01-01 00:00:00');
INSERT INTO ProductBranches VALUES ('865c2048-db8b-5eee-b96c-b119cff33510', '2012-01-01 00:00:00');
INSERT INTO ProductBranchLocalizations VALUES ('88c3440b-2f6d-58d1-8cf4-24e6f09f535e', '865c2048-db8b-5eee-b96c-b119cff33510', '0c755a9d-e60c-5056-902d-8dace32825e9', 'Hydroizolační folie', '2012-01-01 00:00:00');
INSERT INTO ProductBranches VALUES ('1e829ca7-44e0-5b0b-a7ad-8df888afe603', '2012-01-01 00:00:00');
INSERT INTO ProductBranchLocalizations VALUES ('430b0907-92c8-527d-be22-19b228ed38b0', '1e829ca7-44e0-5b0b-a7ad-8df888afe603', '0c755a9d-e60c-5056-902d-8dace32825e9', 'Šindele PANTILE', '2012-01-01 00:00:00');
INSERT INTO ProductBranches VALUES ('e22b5ced-e8a1-5ed0-b6ca-79d3b3a9c5cc', '2012-01-01 00:00:00');
INSERT INTO ProductBranchLocalizations VALUES ('48fb1fd7-653b-5644-9707-fdd25fe9ad42', 'e22b5ced-e8a1-5ed0-b6ca-79d3b3a9c5cc', '0c755a9d-e60c-5056-902d-8dace32825e9', 'Hřebíky, kartáčky atd.', '2012-01-01 00:00:00');
INSERT INTO ProductBranches VALUES ('5658c495-e980-5e81-8024-b8d9e44d6627', '2012-01-01 00:00:00');
INSERT INTO ProductBranchLocalizations VALUES ('725f4cca-17a6-5c07-89ac-fd63228e1fa8', '5658c495-e980-5e81-8024-b8d9e44d6627', '0c755a9d-e60c-5056-902d-8dace32825e9', 'Paletové kalkulace pro vybrané položky', '2012-01-01 00:00:00');

-- The CZK price list, valid since 2012, with one product per calculation rule and its price in
-- the first display category.
-- A product's last column is its default wish flag: 1 for the items every order counts, 0 for
-- the options and alternatives that the wizard, the settings and the default order choose.
INSERT INTO Pricelists VALUES ('94682ccb-be51-40a5-80b4-c20fc444a0bc', 'e7d87f79-4e81-5b5c-91f4-9dcec84108f7', 'CZK', '2012-01-01 00:00:00', '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('25ecd88a-faac-58b7-ba0a-3e53e37f5eb7', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '1.1', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('59095670-1870-587d-84ee-b72e349ae3a6', '0c755a9d-e60c-5056-902d-8dace32825e9', '25ecd88a-faac-58b7-ba0a-3e53e37f5eb7', 'Základní tašky', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('a02fcb52-f08d-5974-9789-9e0f9f9eb661', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '25ecd88a-faac-58b7-ba0a-3e53e37f5eb7', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 10.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('9d86d7f6-4766-5437-b6b3-82d7063c45c3', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '1.2', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('8d9bb752-0da0-5219-be8d-63d12db309fd', '0c755a9d-e60c-5056-902d-8dace32825e9', '9d86d7f6-4766-5437-b6b3-82d7063c45c3', 'Taška půlená', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('ce982921-7df0-596b-81ae-5578b17e0fee', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '9d86d7f6-4766-5437-b6b3-82d7063c45c3', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 20.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('8574c069-5f96-5e9a-9841-15df33729cfa', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '2.1', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('c3b2ffdb-3360-5503-b363-6c0598c68598', '0c755a9d-e60c-5056-902d-8dace32825e9', '8574c069-5f96-5e9a-9841-15df33729cfa', 'Taška okrajová levá', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('9f0fb8ad-eb1d-5aeb-b25f-980f95a92e4e', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '8574c069-5f96-5e9a-9841-15df33729cfa', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 30.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('8c19cefb-9fe8-5fac-b008-3dc7f65c446d', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '2.2', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('be6eca36-0f2d-5938-9462-ee2d8e5d8f6c', '0c755a9d-e60c-5056-902d-8dace32825e9', '8c19cefb-9fe8-5fac-b008-3dc7f65c446d', 'Taška okrajová pravá', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('81609103-22ae-5bc5-8442-d38108a117bf', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '8c19cefb-9fe8-5fac-b008-3dc7f65c446d', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 40.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('ecc4d327-f734-5c18-a27c-2c756d23b0e8', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.1', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('0876cb02-7bb8-51ec-a0a8-20def6d67218', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ecc4d327-f734-5c18-a27c-2c756d23b0e8', 'Hřebenáč', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('f101857f-050e-521a-a68f-6592596bc954', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'ecc4d327-f734-5c18-a27c-2c756d23b0e8', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 50.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('02eb6c08-e125-55fd-bcf1-dd2fc7957ac1', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.2', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('d7c54d26-6f8d-57be-95a3-3a912edab8df', '0c755a9d-e60c-5056-902d-8dace32825e9', '02eb6c08-e125-55fd-bcf1-dd2fc7957ac1', 'Hřebenáč koncový', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('bfc7e5c3-c317-549e-98d6-21a131b3a06e', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '02eb6c08-e125-55fd-bcf1-dd2fc7957ac1', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 60.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('040da71e-d811-583b-a26b-dfb446dbd46a', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.3', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('11552e5f-c536-5453-9e4f-4078608becab', '0c755a9d-e60c-5056-902d-8dace32825e9', '040da71e-d811-583b-a26b-dfb446dbd46a', 'Hřebenáč koncový lev', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('a13e90c2-1cef-5201-a4df-7a86127245d4', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '040da71e-d811-583b-a26b-dfb446dbd46a', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 70.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('9bd67ab7-1b97-5d42-b0e2-28a5a1f390c4', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.4', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('4f10da4c-a3dd-5731-89f6-d7a336253c1c', '0c755a9d-e60c-5056-902d-8dace32825e9', '9bd67ab7-1b97-5d42-b0e2-28a5a1f390c4', 'Hřebenáč koncový vítr', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('f61d0944-83c4-5b29-adc7-9e46be5d2349', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '9bd67ab7-1b97-5d42-b0e2-28a5a1f390c4', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 80.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('6abb3db3-057a-5692-9644-424d79d422c7', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.5', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('01b35cb7-00c0-5a12-aafd-c45150e0c0f8', '0c755a9d-e60c-5056-902d-8dace32825e9', '6abb3db3-057a-5692-9644-424d79d422c7', 'Hřebenáč křížový X', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('2a1fdae1-8c62-5143-b0da-0789f9ba3c85', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '6abb3db3-057a-5692-9644-424d79d422c7', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 90.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('527c4e93-c0c9-5cb4-86ad-e3272cf84056', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.6', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('cb3849b8-4229-54b3-91ef-ce0a38ee5643', '0c755a9d-e60c-5056-902d-8dace32825e9', '527c4e93-c0c9-5cb4-86ad-e3272cf84056', 'Hřebenáč křížový Y', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('6bf2b945-1302-5ae2-ad88-4d7d35b443ca', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '527c4e93-c0c9-5cb4-86ad-e3272cf84056', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 100.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('e7295da3-59fa-5cb8-b238-41e07db617a4', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.7', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('06acddf8-323d-5867-bdf7-7331cc8915ac', '0c755a9d-e60c-5056-902d-8dace32825e9', 'e7295da3-59fa-5cb8-b238-41e07db617a4', 'Hřebenáč křížový T', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('2f570021-9054-5d29-9adc-df9d657c1c24', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'e7295da3-59fa-5cb8-b238-41e07db617a4', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 110.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('e303a1a5-a4c1-5789-bae1-b1255e668d48', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.8', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('737aa649-5e98-5092-84e1-cc8400d80a27', '0c755a9d-e60c-5056-902d-8dace32825e9', 'e303a1a5-a4c1-5789-bae1-b1255e668d48', 'Držák hřebenové latě', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('8f974ecb-9cb2-5bbc-9f88-3012b1659f3d', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'e303a1a5-a4c1-5789-bae1-b1255e668d48', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 120.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('9c0f4318-cb73-5aab-9fe0-f40803243402', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.9', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('6bd2fcbf-2050-521c-948b-216a7f2a91c2', '0c755a9d-e60c-5056-902d-8dace32825e9', '9c0f4318-cb73-5aab-9fe0-f40803243402', 'Příchytka hřebenáče', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('62e1c9cd-b102-59ca-ae2b-5bf4f0a04664', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '9c0f4318-cb73-5aab-9fe0-f40803243402', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 130.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('4c9b10df-7850-5e4e-ab8f-626019d76e23', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.10', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('840d16b8-c29d-5d56-8133-410c9b0fb27e', '0c755a9d-e60c-5056-902d-8dace32825e9', '4c9b10df-7850-5e4e-ab8f-626019d76e23', 'Držák hřebenové latě s vrutem', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('ef03affb-ee17-5423-8971-c762040a9342', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '4c9b10df-7850-5e4e-ab8f-626019d76e23', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 140.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('fa4e0fcf-f9d5-56e2-9b94-f6e05b106dbc', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.11', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('eaa727a7-e621-552e-9303-b066075528b2', '0c755a9d-e60c-5056-902d-8dace32825e9', 'fa4e0fcf-f9d5-56e2-9b94-f6e05b106dbc', 'Držák hřebenové latě a nárožní latě', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('62fbeecc-9363-5b50-9564-130ef7d4b2d1', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'fa4e0fcf-f9d5-56e2-9b94-f6e05b106dbc', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 150.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('f263135f-e001-50b4-ba9e-0072b8921977', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.12', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('6f4ef6cf-e1c3-57b7-b32d-79aba36b17b9', '0c755a9d-e60c-5056-902d-8dace32825e9', 'f263135f-e001-50b4-ba9e-0072b8921977', 'Univerzální pás Toproll hliníkový', 'm', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('8d820d3e-866c-586d-8c3f-c33ea4ee5c22', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'f263135f-e001-50b4-ba9e-0072b8921977', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 160.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('2086a355-eae4-5800-a858-99ef46522cbc', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.13', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('5113d667-0ade-5783-968d-91fc383606a0', '0c755a9d-e60c-5056-902d-8dace32825e9', '2086a355-eae4-5800-a858-99ef46522cbc', 'Kartáčová lišta univerzální', 'm', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('0a19ad28-fb1f-5552-92e3-adb7650b873d', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '2086a355-eae4-5800-a858-99ef46522cbc', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 170.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('c8ba3d60-bced-5c0d-b1a9-177460555d93', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.14', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('56823460-ddad-5fac-b0ba-8aa52ede17fe', '0c755a9d-e60c-5056-902d-8dace32825e9', 'c8ba3d60-bced-5c0d-b1a9-177460555d93', 'Univerzální pás Ekoroll hliníkový', 'm', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('c0a3af0a-826a-5d16-9c13-6ac0ab99688c', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'c8ba3d60-bced-5c0d-b1a9-177460555d93', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 180.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('7c7826b9-3e3d-507a-8c96-6ddc14921746', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.15', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('158dc25d-9405-5798-a4c7-1d186d658782', '0c755a9d-e60c-5056-902d-8dace32825e9', '7c7826b9-3e3d-507a-8c96-6ddc14921746', 'Hřebenová ucpávka', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('2b222754-8779-51d9-8610-1c16c3d1c509', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '7c7826b9-3e3d-507a-8c96-6ddc14921746', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 190.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('c27ef053-f96f-5676-ad0c-a617cf1fca2f', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.16', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('de04e8d2-f624-5d8d-b4a7-84ceccd16182', '0c755a9d-e60c-5056-902d-8dace32825e9', 'c27ef053-f96f-5676-ad0c-a617cf1fca2f', 'Hřebenová ucpávka slunečnice', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('5558b736-de8e-52d6-b892-32eb2e481bee', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'c27ef053-f96f-5676-ad0c-a617cf1fca2f', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 200.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('165cfd86-609f-5731-8804-5f9e9c13e3fe', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.17', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('35c4114d-bc26-51ac-b473-bf4e2760fb1b', '0c755a9d-e60c-5056-902d-8dace32825e9', '165cfd86-609f-5731-8804-5f9e9c13e3fe', 'Hřebenová ucpávka holubice', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('7f1b29fe-a23d-5993-9271-f55c9e8509a1', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '165cfd86-609f-5731-8804-5f9e9c13e3fe', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 210.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('51305669-fed0-5ce3-8429-664e45d44a4c', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.18', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('9b734d0e-2d05-5c9b-be40-71c180d5d934', '0c755a9d-e60c-5056-902d-8dace32825e9', '51305669-fed0-5ce3-8429-664e45d44a4c', 'Univerzální pás Alroll celohliníkový', 'm', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('2cec7438-ff9c-5fb6-86bb-9cc5afac2c07', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '51305669-fed0-5ce3-8429-664e45d44a4c', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 220.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('d4955af5-861c-533f-b99a-0706778192ca', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.19', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('896cc07f-5ea7-5235-9156-d6221377f672', '0c755a9d-e60c-5056-902d-8dace32825e9', 'd4955af5-861c-533f-b99a-0706778192ca', 'Univerzální pás Betaroll celoměděný', 'm', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('2890b4a6-ac7f-5397-961c-111849e6d404', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'd4955af5-861c-533f-b99a-0706778192ca', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 230.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('82394177-bef6-5e0e-8407-967860cb5e31', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.20', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('0a8d0e12-3b8b-5e3c-a418-6ee65f52f4af', '0c755a9d-e60c-5056-902d-8dace32825e9', '82394177-bef6-5e0e-8407-967860cb5e31', 'Hřebenový okrasný prvek věžička', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('42b4a7db-fe6c-53f1-bf8a-b95c6584845b', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '82394177-bef6-5e0e-8407-967860cb5e31', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 240.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('2b30d840-9882-5cce-b8fc-61e51c945518', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.21', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('10db478a-e764-5a09-a472-4d8e830e86ef', '0c755a9d-e60c-5056-902d-8dace32825e9', '2b30d840-9882-5cce-b8fc-61e51c945518', 'Hřebenový okrasný prvek hrdličky', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('4281f927-dcec-58fb-8028-e91227cb72d3', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '2b30d840-9882-5cce-b8fc-61e51c945518', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 250.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('2c3d1599-b0ae-5557-86ea-463e48a864f7', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.22', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('cb083d44-ca80-50b2-b8bf-60c8807c102c', '0c755a9d-e60c-5056-902d-8dace32825e9', '2c3d1599-b0ae-5557-86ea-463e48a864f7', 'Hřebenová ucpávka slunce', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('b29676e4-576c-5276-b3e1-5567b549d33b', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '2c3d1599-b0ae-5557-86ea-463e48a864f7', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 260.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('e38e44e9-3ab6-5b85-a623-2c13cd47bd2a', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.23', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('4ca3e4dc-5b5a-5331-b228-539974671ca4', '0c755a9d-e60c-5056-902d-8dace32825e9', 'e38e44e9-3ab6-5b85-a623-2c13cd47bd2a', 'Hřebenová ucpávka hrozen', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('05280858-4c2c-5441-88a4-e78580503fbe', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'e38e44e9-3ab6-5b85-a623-2c13cd47bd2a', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 270.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('94f90d3e-0b8e-508c-8063-a043a96bacf5', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.24', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('6ba843d1-64e3-5094-af56-eb8c1d42bd2b', '0c755a9d-e60c-5056-902d-8dace32825e9', '94f90d3e-0b8e-508c-8063-a043a96bacf5', 'Přítlačný váleček', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('ddef7dd3-0b6b-57f1-a63c-2a6ecb47041b', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '94f90d3e-0b8e-508c-8063-a043a96bacf5', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 280.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('8768cfb2-89bc-5e3e-adb3-3fde3f4afd6c', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '3.25', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('274aeb73-ca67-5e95-8c08-99d3b0a0a51e', '0c755a9d-e60c-5056-902d-8dace32825e9', '8768cfb2-89bc-5e3e-adb3-3fde3f4afd6c', 'Hřebenový okrasný prvek kohout', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('9ee49ddf-a9e8-56ce-b872-eddf9398c8f3', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '8768cfb2-89bc-5e3e-adb3-3fde3f4afd6c', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 290.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('86d81e41-e47a-5377-aeb8-54afcc11f8f7', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '4.1', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('b8e1b19d-f989-57b3-a8e9-671f31f36354', '0c755a9d-e60c-5056-902d-8dace32825e9', '86d81e41-e47a-5377-aeb8-54afcc11f8f7', 'Měděný pás úžlabní se středovou drážkou', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('4d0dcff3-d02e-54a2-8e99-c0a2240f758d', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '86d81e41-e47a-5377-aeb8-54afcc11f8f7', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 300.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('a67479e6-527e-55ba-b9f9-0122c988d0ea', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '4.2', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('71365136-5009-52a1-9c06-3d2aaecbc3d6', '0c755a9d-e60c-5056-902d-8dace32825e9', 'a67479e6-527e-55ba-b9f9-0122c988d0ea', 'Hliníkový pás úžlabní se středovou drážkou', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('0bd5ca4b-e12c-554a-b6fa-e86e5e9b6a25', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'a67479e6-527e-55ba-b9f9-0122c988d0ea', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 310.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('d20a5251-b3ec-5f55-82a9-ef501a4f6ebc', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '4.3', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('9db8d481-fb6e-5131-a33e-b21de2f94a60', '0c755a9d-e60c-5056-902d-8dace32825e9', 'd20a5251-b3ec-5f55-82a9-ef501a4f6ebc', 'Těsnicí lišta úžlabní', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('73af3b11-090e-5904-ac15-1eae74719e8b', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'd20a5251-b3ec-5f55-82a9-ef501a4f6ebc', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 320.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('7bcb16e0-6c5b-5eb2-a592-b2a94a2c2bed', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '4.4', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('148639a5-c659-5687-8f65-03a1c9bf1e74', '0c755a9d-e60c-5056-902d-8dace32825e9', '7bcb16e0-6c5b-5eb2-a592-b2a94a2c2bed', 'Těsnicí pás úžlabní', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('0c6b8091-f0cd-5f47-859e-f16a42a42790', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '7bcb16e0-6c5b-5eb2-a592-b2a94a2c2bed', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 330.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('d97c0c57-b116-52e7-9f66-518012ce8ec8', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '5.1', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('8df22065-ec79-523b-b2d4-2c3b94c204f8', '0c755a9d-e60c-5056-902d-8dace32825e9', 'd97c0c57-b116-52e7-9f66-518012ce8ec8', 'Taška pultová základní', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('07229d40-50a5-5667-b108-020d30021f04', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'd97c0c57-b116-52e7-9f66-518012ce8ec8', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 340.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('c888be85-1b0b-57ce-ab7a-3e22a8a478ac', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '5.2', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('75e77b01-fe5e-5bd1-b110-e72709f2b1c4', '0c755a9d-e60c-5056-902d-8dace32825e9', 'c888be85-1b0b-57ce-ab7a-3e22a8a478ac', 'Taška pultová půlená', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('34c0228c-07db-56e3-b561-3b82f05da22e', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'c888be85-1b0b-57ce-ab7a-3e22a8a478ac', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 350.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('e36088e2-e08c-5806-b8a5-3273ba051506', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '5.3', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('d1ba73bb-db1e-5bf0-bde2-e640268bbcbd', '0c755a9d-e60c-5056-902d-8dace32825e9', 'e36088e2-e08c-5806-b8a5-3273ba051506', 'Taška pultová okrajová levá', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('61ab6943-3804-562f-83b3-5b341be4a954', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'e36088e2-e08c-5806-b8a5-3273ba051506', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 360.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('cef923d6-7099-5174-b536-8df5d76ced57', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '5.4', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('158300ee-5c10-5402-83a7-4b9cabf5d2e6', '0c755a9d-e60c-5056-902d-8dace32825e9', 'cef923d6-7099-5174-b536-8df5d76ced57', 'Taška pultová okrajová pravá', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('b25d767a-aba2-59d6-8912-d226d3e4a1ae', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'cef923d6-7099-5174-b536-8df5d76ced57', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 370.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('f54a2a50-6182-58ef-b1d0-6c5b636fcb49', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '5.5', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('477d47ed-f2d9-5ee5-b1f6-b11cd0b6b408', '0c755a9d-e60c-5056-902d-8dace32825e9', 'f54a2a50-6182-58ef-b1d0-6c5b636fcb49', 'Hřebenový těsnicí prvek', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('97594f85-ce6d-589c-b506-57e3abaca13e', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'f54a2a50-6182-58ef-b1d0-6c5b636fcb49', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 380.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('b8f60c4f-b11c-5480-8213-18401a0cd459', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '6.1', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('0e4d9358-b647-5797-bf24-81a5f2fcf3b9', '0c755a9d-e60c-5056-902d-8dace32825e9', 'b8f60c4f-b11c-5480-8213-18401a0cd459', 'Taška lomená základní', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('02efd298-0717-519b-b12b-5bfd3e3824ba', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'b8f60c4f-b11c-5480-8213-18401a0cd459', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 390.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('1d259394-00a1-5acb-b046-399ffae4882e', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '6.2', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('68d7a8e6-d0e6-5c5c-8df2-0ac54416adfb', '0c755a9d-e60c-5056-902d-8dace32825e9', '1d259394-00a1-5acb-b046-399ffae4882e', 'Taška lomená půlená', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('b0893243-923f-5aca-ab79-88e64a02a444', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '1d259394-00a1-5acb-b046-399ffae4882e', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 400.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('ca61b43f-0b5e-5616-984a-ad472e9bda05', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '6.3', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('7c084b07-ef64-5cff-ac29-83c11305fa32', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ca61b43f-0b5e-5616-984a-ad472e9bda05', 'Taška lomená okrajová levá', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('46bb2507-ed53-52f0-8b74-d8ad2ee46cc8', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'ca61b43f-0b5e-5616-984a-ad472e9bda05', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 410.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('d8deb592-e621-5cfe-9ebf-50a7b56c2b11', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '6.4', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('12923376-499c-5a36-a931-c0a7b2aad3a4', '0c755a9d-e60c-5056-902d-8dace32825e9', 'd8deb592-e621-5cfe-9ebf-50a7b56c2b11', 'Taška lomená okrajová pravá', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('0c207c2e-ee44-54bb-b521-3a0624852e8d', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'd8deb592-e621-5cfe-9ebf-50a7b56c2b11', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 420.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('d35015da-9cf9-5c9b-b9d0-cea58c5d7ac0', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '6.5', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('2e50e895-ab04-54c7-a7e1-e269eae307b9', '0c755a9d-e60c-5056-902d-8dace32825e9', 'd35015da-9cf9-5c9b-b9d0-cea58c5d7ac0', 'Taška úžlabní základní', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('94f44e14-274a-5d5d-aff9-83ef5a473caf', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'd35015da-9cf9-5c9b-b9d0-cea58c5d7ac0', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 430.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('7fec4ee5-2906-52fd-9fe6-c4eabc298804', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '6.6', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('58335c16-ba1d-5c58-93e1-ca3794485a38', '0c755a9d-e60c-5056-902d-8dace32825e9', '7fec4ee5-2906-52fd-9fe6-c4eabc298804', 'Taška úžlabní půlená', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('2080c133-c6b9-5bf7-bbab-6e869afcfe66', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '7fec4ee5-2906-52fd-9fe6-c4eabc298804', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 440.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('91726d63-1fdc-50b9-a24a-f930a51c01ae', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '6.7', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('026ce01d-c64c-5294-8f07-8ce3ecfe5579', '0c755a9d-e60c-5056-902d-8dace32825e9', '91726d63-1fdc-50b9-a24a-f930a51c01ae', 'Taška úžlabní okrajová levá', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('a7cb5495-da42-5450-8589-f6644709a3d7', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '91726d63-1fdc-50b9-a24a-f930a51c01ae', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 450.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('c7a70868-eb91-57c7-8af2-a1bc28ae4b47', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '6.8', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('1008971e-d4fb-5fdb-b432-f19d7238817f', '0c755a9d-e60c-5056-902d-8dace32825e9', 'c7a70868-eb91-57c7-8af2-a1bc28ae4b47', 'Taška úžlabní okrajová pravá', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('022f2795-bfcd-53ca-8b00-a4694a6bac51', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'c7a70868-eb91-57c7-8af2-a1bc28ae4b47', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 460.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('7f6300d2-4350-5742-bb35-29607f57a1db', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '7.1', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('81bef871-60c6-5c86-a454-9f69b2e1afc7', '0c755a9d-e60c-5056-902d-8dace32825e9', '7f6300d2-4350-5742-bb35-29607f57a1db', 'Taška větrací', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('85a934b1-bca2-574b-a018-84ad3225627d', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '7f6300d2-4350-5742-bb35-29607f57a1db', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 470.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('ccea6fe2-a7ab-54a8-b964-b87c4386737b', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '7.2', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('c42dfad3-8bda-53a2-894f-eb66208af1cf', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ccea6fe2-a7ab-54a8-b964-b87c4386737b', 'Ochranná větrací mřížka jednoduchá', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('e828d29f-0826-5f2d-9bc3-f3df9605bc4a', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'ccea6fe2-a7ab-54a8-b964-b87c4386737b', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 480.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('b08ffc58-7e07-5821-8de5-902e6959b449', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '7.3', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('1134921e-1743-5905-9e44-e2896f37f218', '0c755a9d-e60c-5056-902d-8dace32825e9', 'b08ffc58-7e07-5821-8de5-902e6959b449', 'Ochranná větrací mřížka Univerzal', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('62ea39d6-7f23-5c65-96c0-ad6b460ad485', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'b08ffc58-7e07-5821-8de5-902e6959b449', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 490.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('bf461ea4-ead2-5e40-9d42-916c5abd2640', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '7.5', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('314dc802-4fa6-5719-8463-12cf57933d3f', '0c755a9d-e60c-5056-902d-8dace32825e9', 'bf461ea4-ead2-5e40-9d42-916c5abd2640', 'Ochranný pás proti ptákům 100', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('95c1eecc-2a12-5d7b-9e0a-342f14fdf0f3', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'bf461ea4-ead2-5e40-9d42-916c5abd2640', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 500.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('0ed79b9f-e8fb-56c7-9897-bf1fbae01f80', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '7.6', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('0b6a98dc-a97e-543f-b309-ad137927f1a8', '0c755a9d-e60c-5056-902d-8dace32825e9', '0ed79b9f-e8fb-56c7-9897-bf1fbae01f80', 'Ochranný pás proti ptákům 50', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('3472f4b3-a525-59af-9b77-8012b5729af9', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '0ed79b9f-e8fb-56c7-9897-bf1fbae01f80', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 510.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('398d481b-0dd8-5948-81d3-25edea5310a1', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '7.7', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('efd91bbd-68bc-5000-9904-5802fb85e419', '0c755a9d-e60c-5056-902d-8dace32825e9', '398d481b-0dd8-5948-81d3-25edea5310a1', 'Ochranný pás proti ptákům 80', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('78276dd3-0a7d-5d1d-af55-d45e489b119c', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '398d481b-0dd8-5948-81d3-25edea5310a1', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 520.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('04581022-e093-5dc7-b6bd-9ae27c4a1461', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '8.1', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('929eabbe-4932-54c8-983c-41230e72910a', '0c755a9d-e60c-5056-902d-8dace32825e9', '04581022-e093-5dc7-b6bd-9ae27c4a1461', 'Taška nášlapná', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('b2733177-dcb6-5ebc-874b-1115626f6a7a', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '04581022-e093-5dc7-b6bd-9ae27c4a1461', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 530.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('09151e0c-2925-5367-a593-5638da30d1d7', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '8.2', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('072bfa15-4278-5132-89f3-e68b4b582670', '0c755a9d-e60c-5056-902d-8dace32825e9', '09151e0c-2925-5367-a593-5638da30d1d7', 'Nášlapný rošt malý', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('4610a95b-412c-547f-9948-38e7e34266d4', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '09151e0c-2925-5367-a593-5638da30d1d7', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 540.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('d1063bb0-9aad-5d5a-8e52-5a696949d56d', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '8.3', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('766630e1-e80f-51f7-9d94-61ec5ba04887', '0c755a9d-e60c-5056-902d-8dace32825e9', 'd1063bb0-9aad-5d5a-8e52-5a696949d56d', 'Nášlapný rošt velký', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('51a52b74-bbf5-522e-860c-f76c2a10e0c0', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'd1063bb0-9aad-5d5a-8e52-5a696949d56d', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 550.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('2a95cda8-13c1-51b6-a25f-5669cb44dcdd', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '8.4', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('7a6e61f9-c122-598e-ba12-32bfbba070b2', '0c755a9d-e60c-5056-902d-8dace32825e9', '2a95cda8-13c1-51b6-a25f-5669cb44dcdd', 'Nášlapné tašky', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('b11f15d5-4fe9-525c-bef5-bdad2b6cec03', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '2a95cda8-13c1-51b6-a25f-5669cb44dcdd', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 560.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('39dd625b-c5a7-5f70-87e3-a2f1e22d649d', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '9.1', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('536cb79f-df53-576a-92d7-40dd97f4b373', '0c755a9d-e60c-5056-902d-8dace32825e9', '39dd625b-c5a7-5f70-87e3-a2f1e22d649d', 'Taška protisněhová', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('026dec70-ec38-59b2-8111-12653fe72a72', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '39dd625b-c5a7-5f70-87e3-a2f1e22d649d', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 570.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('4b3ead29-6b68-5607-834d-9bdd6c3058da', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '9.2', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('76662b09-8882-5586-8c04-01a018f32c40', '0c755a9d-e60c-5056-902d-8dace32825e9', '4b3ead29-6b68-5607-834d-9bdd6c3058da', 'Protisněhová zábrana', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('8d6c249a-d952-555e-a496-d13fb638151d', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '4b3ead29-6b68-5607-834d-9bdd6c3058da', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 580.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('779e78de-ab68-5c41-b917-81b4bae73851', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '9.3', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('81eee107-667a-53dc-ae1a-568774c5d0e0', '0c755a9d-e60c-5056-902d-8dace32825e9', '779e78de-ab68-5c41-b917-81b4bae73851', 'Taška sněholamu kovová', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('b3a06c21-58e2-51db-88ea-d0f17f6211b4', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '779e78de-ab68-5c41-b917-81b4bae73851', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 590.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('4e6761df-d40e-5cc5-9ed0-fb380896cf9f', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '9.4', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('a383da9b-c382-5faf-a049-77ab708c6be3', '0c755a9d-e60c-5056-902d-8dace32825e9', '4e6761df-d40e-5cc5-9ed0-fb380896cf9f', 'Mříž sněholamu zesílená s nýtováním', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('fba0bcc6-669a-57c3-8805-8ceea8cdeec3', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '4e6761df-d40e-5cc5-9ed0-fb380896cf9f', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 600.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('97ff8740-0372-5d68-acae-24a7bceb767d', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '10.1', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('606a85a2-8a63-5ce5-8373-3bbdcbd18a56', '0c755a9d-e60c-5056-902d-8dace32825e9', '97ff8740-0372-5d68-acae-24a7bceb767d', 'Taška plastová prosvětlovací', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('bce8d066-c673-57b0-8b6a-abd288d4f917', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '97ff8740-0372-5d68-acae-24a7bceb767d', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 610.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('9f82677b-373c-5205-a842-4b720888cffa', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '10.2', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('dc3fde07-6a54-5f89-a46b-df6cf055f2e7', '0c755a9d-e60c-5056-902d-8dace32825e9', '9f82677b-373c-5205-a842-4b720888cffa', 'Střešní okno výstupní 45x73', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('4c683a44-4cd1-5c99-9f9f-45101e4a2745', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '9f82677b-373c-5205-a842-4b720888cffa', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 620.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('635fcaef-0c69-5102-85a8-2586342674d9', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '10.3', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('79616467-fbd3-56d2-8630-9134eafd130f', '0c755a9d-e60c-5056-902d-8dace32825e9', '635fcaef-0c69-5102-85a8-2586342674d9', 'Střešní okno výstupní 46x51', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('9e09d640-98c1-5349-b987-4ca2d845ba17', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '635fcaef-0c69-5102-85a8-2586342674d9', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 630.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('1b48ed90-b300-59c8-a573-1a577d6b863b', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '10.4', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('ac642ced-5a3d-5826-8b99-d6c68bd21170', '0c755a9d-e60c-5056-902d-8dace32825e9', '1b48ed90-b300-59c8-a573-1a577d6b863b', 'Střešní okno kovové', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('6beb6e1c-4a50-5861-9c2a-a25210416de7', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '1b48ed90-b300-59c8-a573-1a577d6b863b', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 640.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('0abf49cd-a12c-5191-9ad0-9680cc62e764', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '10.5', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('51bb9ddb-6762-5b70-8279-89242d7ba546', '0c755a9d-e60c-5056-902d-8dace32825e9', '0abf49cd-a12c-5191-9ad0-9680cc62e764', 'Střešní okno Hodonka kovové', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('3f71a936-c625-5535-a27c-0ad1c562f902', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '0abf49cd-a12c-5191-9ad0-9680cc62e764', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 650.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('fe956ecb-24a4-5656-96ae-86791f9bf343', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '11.1', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('cc0fef3c-4019-5d92-a1fd-aa2815ddadad', '0c755a9d-e60c-5056-902d-8dace32825e9', 'fe956ecb-24a4-5656-96ae-86791f9bf343', 'Taška prostupová', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('0f06b525-c6b8-5923-88e5-bfdac0a6c5dd', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'fe956ecb-24a4-5656-96ae-86791f9bf343', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 660.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('9433b8f2-419d-5e53-8a1b-a7745e7e9749', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '11.2', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('c84920b7-ddb8-59c7-85ce-1ff7886ab9a0', '0c755a9d-e60c-5056-902d-8dace32825e9', '9433b8f2-419d-5e53-8a1b-a7745e7e9749', 'Plastové víčko', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('7db2b8c3-1825-5a33-a530-82701517236c', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '9433b8f2-419d-5e53-8a1b-a7745e7e9749', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 670.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('9180c01d-bf62-5187-82de-5369b7352819', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '11.3', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('80bf4054-07f9-53f0-8d41-0c7b7dccea8f', '0c755a9d-e60c-5056-902d-8dace32825e9', '9180c01d-bf62-5187-82de-5369b7352819', 'Taška plastová odvětrávací', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('2e05d49a-e684-5788-b7b5-c2b25e1e15eb', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '9180c01d-bf62-5187-82de-5369b7352819', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 680.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('1069a44e-9887-5527-9008-090748e8d732', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '11.4', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('e6b5e0ae-9d0d-5df1-a00b-5ce5228251cd', '0c755a9d-e60c-5056-902d-8dace32825e9', '1069a44e-9887-5527-9008-090748e8d732', 'Taška plastová anténní', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('6857f1d4-a910-5a5b-b3d1-cece5efebd13', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '1069a44e-9887-5527-9008-090748e8d732', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 690.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('f9ade678-d82a-5b51-9836-0809967f6b5d', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '11.5', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('fd8b304b-9506-50a4-a480-a591389e9a9c', '0c755a9d-e60c-5056-902d-8dace32825e9', 'f9ade678-d82a-5b51-9836-0809967f6b5d', 'Taška odkouření turbokotle', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('7deb225a-f55d-54b6-a53b-7b52221fcd6f', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'f9ade678-d82a-5b51-9836-0809967f6b5d', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 700.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('982e5a13-eb65-580e-abda-94f635480db4', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '11.6', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('5f7b9b59-69ab-5b86-9377-b793e16dc3c4', '0c755a9d-e60c-5056-902d-8dace32825e9', '982e5a13-eb65-580e-abda-94f635480db4', 'Taška betonová odvětrávací', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('cf32e789-48d3-5e20-a83b-538fa02424ff', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '982e5a13-eb65-580e-abda-94f635480db4', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 710.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('7c090c1c-6660-57dd-b689-fe30cd59e2e5', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '11.7', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('bd6fabed-88c1-5ff0-bcd0-d950d5678e2f', '0c755a9d-e60c-5056-902d-8dace32825e9', '7c090c1c-6660-57dd-b689-fe30cd59e2e5', 'Taška betonová anténní', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('b7af60c3-1e08-5e78-8a67-b30b5c842f5e', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '7c090c1c-6660-57dd-b689-fe30cd59e2e5', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 720.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('d63a98cb-014d-5726-b713-d894f56e2dc9', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '11.8', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('0b0e6388-d7aa-5734-8624-97fb24230aa5', '0c755a9d-e60c-5056-902d-8dace32825e9', 'd63a98cb-014d-5726-b713-d894f56e2dc9', 'Hydroizolační prostupový kroužek', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('d7c7bd72-887a-5060-bd2b-ccce9e8518a9', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'd63a98cb-014d-5726-b713-d894f56e2dc9', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 730.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('fb7eabba-1806-51b0-b286-0631ed6e5214', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '11.9', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('28f7acae-e745-5a62-90ad-c559e032816a', '0c755a9d-e60c-5056-902d-8dace32825e9', 'fb7eabba-1806-51b0-b286-0631ed6e5214', 'Taška odvodňovací', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('1034e530-3c70-5829-84a0-9cd30a3416c4', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'fb7eabba-1806-51b0-b286-0631ed6e5214', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 740.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('f76ce3e6-ea92-5b44-8387-1c006bf3dd61', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '11.10', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('9cccde76-4e72-50c1-a4bc-960a35fd4361', '0c755a9d-e60c-5056-902d-8dace32825e9', 'f76ce3e6-ea92-5b44-8387-1c006bf3dd61', 'Taška kabelových prostupů', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('b8ca9d66-584f-5f2a-b243-7fb236c50d0a', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'f76ce3e6-ea92-5b44-8387-1c006bf3dd61', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 750.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('ac5c39ca-dbf5-54aa-9e40-86d163c61041', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '11.11', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('9c605a27-66ff-5e60-86bf-87abe1dfe86a', '0c755a9d-e60c-5056-902d-8dace32825e9', 'ac5c39ca-dbf5-54aa-9e40-86d163c61041', 'Taška hadicových prostupů', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('970fd8a5-ab49-55d3-a465-da23a5937b6a', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'ac5c39ca-dbf5-54aa-9e40-86d163c61041', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 760.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('8f90c0c4-1796-52b0-abb3-d989cff17b27', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '12.1', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('f7e97ed7-07d7-5de7-ba36-e1b3e6608447', '0c755a9d-e60c-5056-902d-8dace32825e9', '8f90c0c4-1796-52b0-abb3-d989cff17b27', 'Hřebenáč hromosvodový', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('a060bd21-556f-52b4-9c09-b14d35ff2c11', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '8f90c0c4-1796-52b0-abb3-d989cff17b27', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 770.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('57d803f4-8212-55ea-8170-82bb43bd40fe', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '12.2', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('b1989809-618d-52e3-a746-610f7640bc10', '0c755a9d-e60c-5056-902d-8dace32825e9', '57d803f4-8212-55ea-8170-82bb43bd40fe', 'Taška hromosvodová', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('16ffad2e-ab71-58b8-9f0c-f4e4758be676', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '57d803f4-8212-55ea-8170-82bb43bd40fe', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 780.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('50a933fd-1f9c-54d4-adda-67d8ca47ff61', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '12.3', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('bb5cf413-c120-5150-ac2e-fb19eae8d7b8', '0c755a9d-e60c-5056-902d-8dace32825e9', '50a933fd-1f9c-54d4-adda-67d8ca47ff61', 'Taška kolektorová', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('0016721f-dde8-548c-92c4-985022c79fa5', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '50a933fd-1f9c-54d4-adda-67d8ca47ff61', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 790.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('5edbdb0b-aa3a-5dec-ade7-d7cbb0bd925c', '7116d0ec-f6f1-52cf-88a1-bba66c0e917f', '12.4', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('b0b21f1d-76a0-5bc4-9e84-4363d1106df1', '0c755a9d-e60c-5056-902d-8dace32825e9', '5edbdb0b-aa3a-5dec-ade7-d7cbb0bd925c', 'Taška hromosvodová vodorovné vedení', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('52408361-412e-5e69-86c3-679a2b054972', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '5edbdb0b-aa3a-5dec-ade7-d7cbb0bd925c', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 800.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('19ce139a-3331-5579-ab25-5adca75a23c4', '865c2048-db8b-5eee-b96c-b119cff33510', '13.1', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('eb9a53b2-034b-5159-bd95-651a7930cc0b', '0c755a9d-e60c-5056-902d-8dace32825e9', '19ce139a-3331-5579-ab25-5adca75a23c4', 'Hydroizolační fólie Betafol', 'm2', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('b21c1c81-1a1d-552b-a1de-5f4e9e9e936f', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '19ce139a-3331-5579-ab25-5adca75a23c4', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 810.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('26fd6d1f-2131-541a-ac80-9e4a1a1beab8', '865c2048-db8b-5eee-b96c-b119cff33510', '13.2', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('813cce9f-8b60-5bf0-981d-6991d55decdf', '0c755a9d-e60c-5056-902d-8dace32825e9', '26fd6d1f-2131-541a-ac80-9e4a1a1beab8', 'Hydroizolační fólie Tyvek', 'm2', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('12dc3b75-dd80-5042-88c3-51c8954d5390', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '26fd6d1f-2131-541a-ac80-9e4a1a1beab8', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 820.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('6a94ac19-b23e-5249-ade7-5412e07564d8', '865c2048-db8b-5eee-b96c-b119cff33510', '13.3', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('9025af2b-a45a-52f8-92ae-52e81d729862', '0c755a9d-e60c-5056-902d-8dace32825e9', '6a94ac19-b23e-5249-ade7-5412e07564d8', 'Hydroizolační fólie Jutaduch 115', 'm2', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('713c8829-0c16-5a9e-84f2-efd3bf12503f', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '6a94ac19-b23e-5249-ade7-5412e07564d8', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 830.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('cf9d657f-f106-5f2c-9c0a-1bf0bbbbde65', '865c2048-db8b-5eee-b96c-b119cff33510', '13.4', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('6eab2d03-ff52-59c6-afa5-162588f10cab', '0c755a9d-e60c-5056-902d-8dace32825e9', 'cf9d657f-f106-5f2c-9c0a-1bf0bbbbde65', 'Hydroizolační fólie Jutaduch 135', 'm2', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('4742f0c7-c097-50f7-8f49-9144018d362d', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'cf9d657f-f106-5f2c-9c0a-1bf0bbbbde65', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 840.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('621936ad-7e43-5c11-bb5d-b92feea13b60', '865c2048-db8b-5eee-b96c-b119cff33510', '13.5', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('5698e04c-020e-584e-bf1e-cf0782cdd61b', '0c755a9d-e60c-5056-902d-8dace32825e9', '621936ad-7e43-5c11-bb5d-b92feea13b60', 'Hydroizolační fólie Dragofol', 'm2', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('01307f84-8af3-530b-979d-129c8437ed43', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '621936ad-7e43-5c11-bb5d-b92feea13b60', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 850.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('1cd2d283-2ee4-5545-aed7-844806d6e42c', '865c2048-db8b-5eee-b96c-b119cff33510', '13.6', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('d948752e-6da0-5671-b6df-0701d9ee4438', '0c755a9d-e60c-5056-902d-8dace32825e9', '1cd2d283-2ee4-5545-aed7-844806d6e42c', 'Hydroizolační fólie Delta Foxx', 'm2', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('854a20b7-b4e4-538c-bcf7-0ed58989e859', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '1cd2d283-2ee4-5545-aed7-844806d6e42c', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 860.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('15393b11-2bee-5335-975f-c73587e1fe13', '865c2048-db8b-5eee-b96c-b119cff33510', '13.7', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('560d1500-120a-5d92-9e7a-899aadf218d7', '0c755a9d-e60c-5056-902d-8dace32825e9', '15393b11-2bee-5335-975f-c73587e1fe13', 'Lepidlo Delta Foxx Pren', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('4e59729d-3e5f-5c9c-90d4-e257df31593f', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '15393b11-2bee-5335-975f-c73587e1fe13', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 870.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('9b840ea8-e18c-5a34-a6a7-a78f05faa05b', '865c2048-db8b-5eee-b96c-b119cff33510', '13.8', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('c114da98-3192-5aba-8532-a5c57cd697d2', '0c755a9d-e60c-5056-902d-8dace32825e9', '9b840ea8-e18c-5a34-a6a7-a78f05faa05b', 'Těsnicí páska Delta Flexx Band', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('7fbae706-3be6-5ec4-9075-3f62720a53b2', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '9b840ea8-e18c-5a34-a6a7-a78f05faa05b', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 880.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('6fc8c473-93de-53b5-a8fd-e3c4bd8e571a', '865c2048-db8b-5eee-b96c-b119cff33510', '13.9', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('fa7b28b7-f610-5848-a5de-5f1e51adc356', '0c755a9d-e60c-5056-902d-8dace32825e9', '6fc8c473-93de-53b5-a8fd-e3c4bd8e571a', 'Těsnicí páska Delta NB 50', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('fe539c28-bfe7-54be-b54b-efab087480a2', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '6fc8c473-93de-53b5-a8fd-e3c4bd8e571a', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 890.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('b9e51025-6efd-5e10-bff9-1500601c602a', '865c2048-db8b-5eee-b96c-b119cff33510', '13.10', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('dc115174-c394-5178-b386-eb57ffe3f2fb', '0c755a9d-e60c-5056-902d-8dace32825e9', 'b9e51025-6efd-5e10-bff9-1500601c602a', 'Samolepicí pás na fólie', 'm', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('6824a597-1179-5ed0-a3ac-4abbc3ada718', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'b9e51025-6efd-5e10-bff9-1500601c602a', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 900.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('5555d5cd-9545-5323-9bc5-e8d6aff45c7c', '865c2048-db8b-5eee-b96c-b119cff33510', '13.11', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('dd61ea4b-5a28-5de8-a2e5-419ea08a29c1', '0c755a9d-e60c-5056-902d-8dace32825e9', '5555d5cd-9545-5323-9bc5-e8d6aff45c7c', 'Butylkaučuková lepicí páska', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('e4842bf0-1e4d-5dc3-ab69-86ed389a6b55', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '5555d5cd-9545-5323-9bc5-e8d6aff45c7c', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 910.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('8c45c045-0a08-583d-a245-6d8f13656153', '865c2048-db8b-5eee-b96c-b119cff33510', '13.12', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('1ec1aafd-d4d5-5652-b0de-065f1e40e053', '0c755a9d-e60c-5056-902d-8dace32825e9', '8c45c045-0a08-583d-a245-6d8f13656153', 'Hliníkový okapní plech', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('e484c7bf-2b38-5b14-b64d-889debd4f182', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '8c45c045-0a08-583d-a245-6d8f13656153', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 920.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('170584cf-cc07-58da-b5f8-81c7c331dd4a', '865c2048-db8b-5eee-b96c-b119cff33510', '13.13', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('4c478101-e994-51bf-8aa2-e7db83ab798a', '0c755a9d-e60c-5056-902d-8dace32825e9', '170584cf-cc07-58da-b5f8-81c7c331dd4a', 'Měděný okapní plech', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('d53df37b-9112-5f20-94f4-e3f038593394', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '170584cf-cc07-58da-b5f8-81c7c331dd4a', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 930.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('87c726aa-f08f-5f60-8689-07d3943af5f1', '865c2048-db8b-5eee-b96c-b119cff33510', '13.14', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('8b41d0c8-c7d6-52a0-81e4-369bcd73d65b', '0c755a9d-e60c-5056-902d-8dace32825e9', '87c726aa-f08f-5f60-8689-07d3943af5f1', 'Hydroizolační fólie Jutaduch 115 s páskou', 'm2', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('f68c47d9-2d98-5bf3-a009-0ac059333264', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '87c726aa-f08f-5f60-8689-07d3943af5f1', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 940.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('7b7a76ca-ae34-5e9b-b5d0-d5ad2ac264cd', '865c2048-db8b-5eee-b96c-b119cff33510', '13.15', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('12dee0dd-d35d-50c6-b0d8-7b408b8f6a4c', '0c755a9d-e60c-5056-902d-8dace32825e9', '7b7a76ca-ae34-5e9b-b5d0-d5ad2ac264cd', 'Hydroizolační fólie Jutaduch 135 s páskou', 'm2', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('300489d9-7deb-5b76-88eb-38b3baf48657', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '7b7a76ca-ae34-5e9b-b5d0-d5ad2ac264cd', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 950.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('e4c8379d-f6a3-5c7f-a5bd-c5d8b30d18b2', '865c2048-db8b-5eee-b96c-b119cff33510', '13.16', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('e950eb76-db33-562c-b18b-a5c03266598a', '0c755a9d-e60c-5056-902d-8dace32825e9', 'e4c8379d-f6a3-5c7f-a5bd-c5d8b30d18b2', 'Delta Maxx Plus', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('50c0a60c-aea9-5bd8-808e-2946138ca9ab', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'e4c8379d-f6a3-5c7f-a5bd-c5d8b30d18b2', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 960.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('c253c066-a21e-54d8-9da2-e779c60a35da', '865c2048-db8b-5eee-b96c-b119cff33510', '13.17', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('3f7b5425-cf06-5e96-b062-68c2f8e598a8', '0c755a9d-e60c-5056-902d-8dace32825e9', 'c253c066-a21e-54d8-9da2-e779c60a35da', 'Hydroizolační fólie Sunflex Contact', 'm2', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('0b15902e-8a9b-5f02-9559-3742d3b90d97', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'c253c066-a21e-54d8-9da2-e779c60a35da', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 970.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('d3f663b1-fed8-5c0d-8e60-d96e6e31fb7f', '1e829ca7-44e0-5b0b-a7ad-8df888afe603', '14.1', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('1771eecb-b892-5ac5-b0c3-3ba2775ab540', '0c755a9d-e60c-5056-902d-8dace32825e9', 'd3f663b1-fed8-5c0d-8e60-d96e6e31fb7f', 'Topflex', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('6dc28ed3-5004-5aa2-bcda-3b82b1812487', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'd3f663b1-fed8-5c0d-8e60-d96e6e31fb7f', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 980.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('2de76399-42d9-5aae-88c0-2fc503fedcf2', '1e829ca7-44e0-5b0b-a7ad-8df888afe603', '14.2', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('345c64d1-cbfd-5376-acea-1ffc3404f236', '0c755a9d-e60c-5056-902d-8dace32825e9', '2de76399-42d9-5aae-88c0-2fc503fedcf2', 'Krycí lišta Topflexu', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('4f0fdc10-db8e-5a5e-8d0d-b366a724be55', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '2de76399-42d9-5aae-88c0-2fc503fedcf2', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 990.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('6243d6b1-e03e-5587-b0a9-652401d49aa4', 'e22b5ced-e8a1-5ed0-b6ca-79d3b3a9c5cc', '15.1', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('e06192ef-aac9-592d-bb6e-8bdbf78b0ca1', '0c755a9d-e60c-5056-902d-8dace32825e9', '6243d6b1-e03e-5587-b0a9-652401d49aa4', 'Hřebík FeZn 25x32', 'bal', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('8f1db0ce-6c0c-58b7-acc5-b841ddd2a0d3', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '6243d6b1-e03e-5587-b0a9-652401d49aa4', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 1000.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('94c53dde-70e2-5b80-bece-b05b85afe555', 'e22b5ced-e8a1-5ed0-b6ca-79d3b3a9c5cc', '15.2', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('e7167028-e763-55dc-bafe-be011b92d846', '0c755a9d-e60c-5056-902d-8dace32825e9', '94c53dde-70e2-5b80-bece-b05b85afe555', 'Hřebík FeZn 25x40', 'bal', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('e948e7df-6d31-5936-9f82-2d69b09b1141', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '94c53dde-70e2-5b80-bece-b05b85afe555', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 1010.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('feec741e-159e-5478-95b3-8d3c29b3e561', 'e22b5ced-e8a1-5ed0-b6ca-79d3b3a9c5cc', '15.3', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('765234d3-544d-5ff2-befd-b19143ab5fd1', '0c755a9d-e60c-5056-902d-8dace32825e9', 'feec741e-159e-5478-95b3-8d3c29b3e561', 'Hřebík FeZn 28x70', 'bal', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('2e9ab335-0037-5dbc-9580-d494ff8b8d56', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'feec741e-159e-5478-95b3-8d3c29b3e561', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 1020.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('1abc035e-a469-50ca-b866-3ae98379ac68', 'e22b5ced-e8a1-5ed0-b6ca-79d3b3a9c5cc', '15.4', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('be817473-ef2b-5966-a8b8-acea7ce81945', '0c755a9d-e60c-5056-902d-8dace32825e9', '1abc035e-a469-50ca-b866-3ae98379ac68', 'Sponkovačka', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('0d6fc343-acdc-5513-b2c3-8039979622f0', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '1abc035e-a469-50ca-b866-3ae98379ac68', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 1030.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('1b3814a8-c291-5edf-9568-69df9ebc2413', 'e22b5ced-e8a1-5ed0-b6ca-79d3b3a9c5cc', '15.5', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('679d95ae-fff9-524e-a040-1bd211ad13c8', '0c755a9d-e60c-5056-902d-8dace32825e9', '1b3814a8-c291-5edf-9568-69df9ebc2413', 'Spony', 'bal', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('989a76c3-190e-5939-be7f-e81ab2685ffb', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '1b3814a8-c291-5edf-9568-69df9ebc2413', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 1040.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('2229db20-d933-5d4b-8714-c5afae663a58', 'e22b5ced-e8a1-5ed0-b6ca-79d3b3a9c5cc', '15.6', '2012-01-01 00:00:00', 0);
INSERT INTO ProductLocalizations VALUES ('439e6d08-d540-5680-a89e-d61280bbe003', '0c755a9d-e60c-5056-902d-8dace32825e9', '2229db20-d933-5d4b-8714-c5afae663a58', 'Příchytka tašky', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('5283fa42-ce48-5c84-98f3-abe0f8afcf17', '94682ccb-be51-40a5-80b4-c20fc444a0bc', '2229db20-d933-5d4b-8714-c5afae663a58', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 1050.00, '2012-01-01 00:00:00');
INSERT INTO Products VALUES ('f31ba39e-ec49-52d4-8fe6-fb2903c1c6e5', '5658c495-e980-5e81-8024-b8d9e44d6627', '16.1', '2012-01-01 00:00:00', 1);
INSERT INTO ProductLocalizations VALUES ('734b4af6-22b0-5246-9057-72b6dfa44355', '0c755a9d-e60c-5056-902d-8dace32825e9', 'f31ba39e-ec49-52d4-8fe6-fb2903c1c6e5', 'Paleta', 'ks', '2012-01-01 00:00:00');
INSERT INTO Prices VALUES ('b7e8bed0-e7bf-5a88-a259-39f5af8196e2', '94682ccb-be51-40a5-80b4-c20fc444a0bc', 'f31ba39e-ec49-52d4-8fe6-fb2903c1c6e5', '4ac6d1c6-0bf9-497f-804e-97cb53fd0578', 1060.00, '2012-01-01 00:00:00');
