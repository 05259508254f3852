using System;

namespace GarbeVia.BusinessLayer.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="LocalizationCulture")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class LocalizationCulture : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject, IEntity
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LocalizationCulture object.
        /// </summary>
        /// <param name="cultureId">Initial value of the CultureId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="cultureCurrency">Initial value of the CultureCurrency property.</param>
        /// <param name="lastChange">Initial value of the LastChange property.</param>
        public static LocalizationCulture CreateLocalizationCulture(global::System.Guid cultureId, global::System.String name, global::System.String cultureCurrency, global::System.DateTime lastChange)
        {
            LocalizationCulture localizationCulture = new LocalizationCulture();
            localizationCulture.CultureId = cultureId;
            localizationCulture.Name = name;
            localizationCulture.CultureCurrency = cultureCurrency;
            localizationCulture.LastChange = lastChange;
            return localizationCulture;
        }

        #endregion

        #region Scalar Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid CultureId
        {
            get
            {
                return _CultureId;
            }
            set
            {
                if (_CultureId != value)
                {
                    this.ReportPropertyChanging("CultureId");
                    _CultureId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CultureId");
                }
            }
        }
        private global::System.Guid _CultureId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CultureCurrency
        {
            get
            {
                return _CultureCurrency;
            }
            set
            {
                this.ReportPropertyChanging("CultureCurrency");
                _CultureCurrency = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CultureCurrency");
            }
        }
        private global::System.String _CultureCurrency;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastChange
        {
            get
            {
                return _LastChange;
            }
            set
            {
                this.ReportPropertyChanging("LastChange");
                _LastChange = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastChange");
            }
        }
        private global::System.DateTime _LastChange;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaCountryLocalizations_LocalizationCultures", "BetaCountryLocalization")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<BetaCountryLocalization> BetaCountryLocalizations
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BetaCountryLocalization>("GarbeViaModel.FK_BetaCountryLocalizations_LocalizationCultures", "BetaCountryLocalization");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BetaCountryLocalization>("GarbeViaModel.FK_BetaCountryLocalizations_LocalizationCultures", "BetaCountryLocalization", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaRegionLocalizations_LocalizationCultures", "BetaRegionLocalization")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<BetaRegionLocalization> BetaRegionLocalizations
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BetaRegionLocalization>("GarbeViaModel.FK_BetaRegionLocalizations_LocalizationCultures", "BetaRegionLocalization");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BetaRegionLocalization>("GarbeViaModel.FK_BetaRegionLocalizations_LocalizationCultures", "BetaRegionLocalization", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BuildingTypeLocalizations_LocalizationCultures", "BuildingTypeLocalization")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<BuildingTypeLocalization> BuildingTypeLocalizations
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BuildingTypeLocalization>("GarbeViaModel.FK_BuildingTypeLocalizations_LocalizationCultures", "BuildingTypeLocalization");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BuildingTypeLocalization>("GarbeViaModel.FK_BuildingTypeLocalizations_LocalizationCultures", "BuildingTypeLocalization", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_LocalizationCountries_LocalizationCultures", "LocalizationCountry")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<LocalizationCountry> LocalizationCountries
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LocalizationCountry>("GarbeViaModel.FK_LocalizationCountries_LocalizationCultures", "LocalizationCountry");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LocalizationCountry>("GarbeViaModel.FK_LocalizationCountries_LocalizationCultures", "LocalizationCountry", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_ProductBranchLocalizations_LocalizationCultures", "ProductBranchLocalization")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ProductBranchLocalization> ProductBranchLocalizations
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductBranchLocalization>("GarbeViaModel.FK_ProductBranchLocalizations_LocalizationCultures", "ProductBranchLocalization");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductBranchLocalization>("GarbeViaModel.FK_ProductBranchLocalizations_LocalizationCultures", "ProductBranchLocalization", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_ProductDisplayCategoriesLocalizations_LocalizationCultures", "ProductDisplayCategoriesLocalization")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ProductDisplayCategoriesLocalization> ProductDisplayCategoriesLocalizations
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductDisplayCategoriesLocalization>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_LocalizationCultures", "ProductDisplayCategoriesLocalization");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductDisplayCategoriesLocalization>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_LocalizationCultures", "ProductDisplayCategoriesLocalization", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_ProductLocalizations_LocalizationCultures", "ProductLocalization")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ProductLocalization> ProductLocalizations
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductLocalization>("GarbeViaModel.FK_ProductLocalizations_LocalizationCultures", "ProductLocalization");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductLocalization>("GarbeViaModel.FK_ProductLocalizations_LocalizationCultures", "ProductLocalization", value);
                }
            }
        }

        #endregion

        public Guid Id
        {
            get
            {
                return CultureId;
            }
            set
            {
               CultureId = value;
            }
        }
    }

    #endregion

    
}
