using System;

namespace GarbeVia.BusinessLayer.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="LocalizationCountry")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class LocalizationCountry : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LocalizationCountry object.
        /// </summary>
        /// <param name="localizationCountryId">Initial value of the LocalizationCountryId property.</param>
        /// <param name="betaCountryId">Initial value of the BetaCountryId property.</param>
        /// <param name="localizationCultreId">Initial value of the LocalizationCultreId property.</param>
        public static LocalizationCountry CreateLocalizationCountry(global::System.Guid localizationCountryId, global::System.Guid betaCountryId, global::System.Guid localizationCultreId)
        {
            LocalizationCountry localizationCountry = new LocalizationCountry();
            localizationCountry.LocalizationCountryId = localizationCountryId;
            localizationCountry.BetaCountryId = betaCountryId;
            localizationCountry.LocalizationCultreId = localizationCultreId;
            return localizationCountry;
        }

        #endregion

        #region Scalar Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid LocalizationCountryId
        {
            get
            {
                return _LocalizationCountryId;
            }
            set
            {
                if (_LocalizationCountryId != value)
                {
                    this.ReportPropertyChanging("LocalizationCountryId");
                    _LocalizationCountryId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LocalizationCountryId");
                }
            }
        }
        private global::System.Guid _LocalizationCountryId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid BetaCountryId
        {
            get
            {
                return _BetaCountryId;
            }
            set
            {
                this.ReportPropertyChanging("BetaCountryId");
                _BetaCountryId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BetaCountryId");
            }
        }
        private global::System.Guid _BetaCountryId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid LocalizationCultreId
        {
            get
            {
                return _LocalizationCultreId;
            }
            set
            {
                this.ReportPropertyChanging("LocalizationCultreId");
                _LocalizationCultreId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LocalizationCultreId");
            }
        }
        private global::System.Guid _LocalizationCultreId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastChange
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
        private Nullable<global::System.DateTime> _LastChange;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_LocalizationCountries_BetaCountries", "BetaCountry")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public BetaCountry BetaCountry
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetaCountry>("GarbeViaModel.FK_LocalizationCountries_BetaCountries", "BetaCountry").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetaCountry>("GarbeViaModel.FK_LocalizationCountries_BetaCountries", "BetaCountry").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<BetaCountry> BetaCountryReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetaCountry>("GarbeViaModel.FK_LocalizationCountries_BetaCountries", "BetaCountry");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetaCountry>("GarbeViaModel.FK_LocalizationCountries_BetaCountries", "BetaCountry", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_LocalizationCountries_LocalizationCultures", "LocalizationCulture")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public LocalizationCulture LocalizationCulture
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_LocalizationCountries_LocalizationCultures", "LocalizationCulture").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_LocalizationCountries_LocalizationCultures", "LocalizationCulture").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<LocalizationCulture> LocalizationCultureReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_LocalizationCountries_LocalizationCultures", "LocalizationCulture");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LocalizationCulture>("GarbeViaModel.FK_LocalizationCountries_LocalizationCultures", "LocalizationCulture", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
