#pragma warning disable 1591

namespace GarbeVia.BusinessLayer.Model {
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for BetaCountry in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="BetaCountry")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class BetaCountry : EntityObject {
        /// <summary>
        /// Create a new BetaCountry object.
        /// </summary>
        /// <param name="betaCountryId">Initial value of the BetaCountryId property.</param>
        /// <param name="lastChange">Initial value of the LastChange property.</param>
        public static BetaCountry CreateBetaCountry(global::System.Guid betaCountryId, global::System.DateTime lastChange) {
            BetaCountry betaCountry = new BetaCountry();
            betaCountry.BetaCountryId = betaCountryId;
            betaCountry.LastChange = lastChange;
            return betaCountry;
        }
        /// <summary>
        /// There are no comments for Property BetaCountryId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid BetaCountryId {
            get {
                return _BetaCountryId;
            }
            set {
                if ((_BetaCountryId != value)) {
                    BetaCountryIdChanging(value);
                    ReportPropertyChanging("BetaCountryId");
                    _BetaCountryId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BetaCountryId");
                    BetaCountryIdChanged();
                }
            }
        }
        private global::System.Guid _BetaCountryId;
        partial void BetaCountryIdChanging(global::System.Guid value);
        partial void BetaCountryIdChanged();
        /// <summary>
        /// There are no comments for Property LastChange in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastChange {
            get {
                return _LastChange;
            }
            set {
                LastChangeChanging(value);
                ReportPropertyChanging("LastChange");
                _LastChange = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastChange");
                LastChangeChanged();
            }
        }
        private global::System.DateTime _LastChange;
        partial void LastChangeChanging(global::System.DateTime value);
        partial void LastChangeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaCountryLocalizations_BetaCountries", "BetaCountryLocalization")]
        public EntityCollection<BetaCountryLocalization> BetaCountryLocalizations {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BetaCountryLocalization>("GarbeViaModel.FK_BetaCountryLocalizations_BetaCountries", "BetaCountryLocalization");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BetaCountryLocalization>("GarbeViaModel.FK_BetaCountryLocalizations_BetaCountries", "BetaCountryLocalization", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_LocalizationCountries_BetaCountries", "LocalizationCountry")]
        public EntityCollection<LocalizationCountry> LocalizationCountries {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LocalizationCountry>("GarbeViaModel.FK_LocalizationCountries_BetaCountries", "LocalizationCountry");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LocalizationCountry>("GarbeViaModel.FK_LocalizationCountries_BetaCountries", "LocalizationCountry", value);
                }
            }
        }
	    /// <summary>
	    /// No Metadata Documentation available.
	    /// </summary>
	    [DataMemberAttribute()]
	    [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaRegions_BetaRegions", "BetaRegion")]
	    [XmlIgnoreAttribute()]
	    [SoapIgnoreAttribute()]
	    public EntityCollection<BetaRegion> BetaRegions
	    {
		    get
		    {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BetaRegion>("GarbeViaModel.FK_BetaRegions_BetaRegions", "BetaRegion");
		    }
		    set
		    {
			    if ((value != null))
			    {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BetaRegion>("GarbeViaModel.FK_BetaRegions_BetaRegions", "BetaRegion", value);
			    }
		    }
	    }
    }
}
#pragma warning restore 1591
