/*
 * Holds one culture-specific name and description of a BetaRegion as an Entity Framework entity.
 * It links to its BetaRegion and its LocalizationCulture both by Guid scalars and by navigation
 * properties. Scalar setters notify the change tracker before and after each write, and the two
 * string setters reject null through SetValidValue, in line with their non-nullable mapping.
 * Navigation properties resolve related ends by relationship and role name on every call, so
 * BetaRegion here is the reference end of the association that BetaRegion.BetaRegionLocalizations
 * exposes as a collection.
 */
namespace GarbeVia.BusinessLayer.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="BetaRegionLocalization")]
    public class BetaRegionLocalization : EntityObject
    {
        /// <summary>
        /// Assigns all five required members through their setters. A null betaRegionName or
        /// betaRegionDescription therefore throws from SetValidValue before any entity is returned.
        /// LastChange is left null and no navigation properties are set.
        /// </summary>
        public static global::GarbeVia.BusinessLayer.Model.BetaRegionLocalization CreateBetaRegionLocalization(global::System.Guid betaRegionLocalizationId, global::System.Guid betaRegionId, global::System.Guid localizationCultureId, global::System.String betaRegionName, global::System.String betaRegionDescription)
        {
            BetaRegionLocalization betaRegionLocalization = new global::GarbeVia.BusinessLayer.Model.BetaRegionLocalization();
            betaRegionLocalization.BetaRegionLocalizationId = betaRegionLocalizationId;
            betaRegionLocalization.BetaRegionId = betaRegionId;
            betaRegionLocalization.LocalizationCultureId = localizationCultureId;
            betaRegionLocalization.BetaRegionName = betaRegionName;
            betaRegionLocalization.BetaRegionDescription = betaRegionDescription;
            return betaRegionLocalization;
        }
        #region Primitive Properties
        
        /// <summary>
        /// Key setter that skips both notifications when the incoming Guid equals the current one.
        /// Entity Framework refuses real key changes on attached entities that are not newly added,
        /// so set this before attaching.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid BetaRegionLocalizationId
        {
            get
            {
                return _BetaRegionLocalizationId;
            }
            set
            {
                if (_BetaRegionLocalizationId != value)
                {
                    ReportPropertyChanging("BetaRegionLocalizationId");
                    _BetaRegionLocalizationId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BetaRegionLocalizationId");
                }
            }
        }
        private global::System.Guid _BetaRegionLocalizationId;
    
        /// <summary>
        /// Scalar Guid of the owning region. Setting it writes only this field; the BetaRegion
        /// navigation property is neither loaded nor attached by it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid BetaRegionId
        {
            get
            {
                return _BetaRegionId;
            }
            set
            {
                ReportPropertyChanging("BetaRegionId");
                _BetaRegionId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BetaRegionId");
            }
        }
        private global::System.Guid _BetaRegionId;
    
        /// <summary>
        /// Scalar Guid of the culture this row localizes. It sits beside the LocalizationCulture
        /// navigation property, which resolves the related entity through
        /// FK_BetaRegionLocalizations_LocalizationCultures.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid LocalizationCultureId
        {
            get
            {
                return _LocalizationCultureId;
            }
            set
            {
                ReportPropertyChanging("LocalizationCultureId");
                _LocalizationCultureId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocalizationCultureId");
            }
        }
        private global::System.Guid _LocalizationCultureId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String BetaRegionName
        {
            get
            {
                return _BetaRegionName;
            }
            set
            {
                ReportPropertyChanging("BetaRegionName");
                // The false argument marks the value as non-nullable, so a null name throws a
                // ConstraintException. PropertyChanging has already been reported by then,
                // PropertyChanged is never raised, and the field keeps its previous value.
                _BetaRegionName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BetaRegionName");
            }
        }
        private global::System.String _BetaRegionName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String BetaRegionDescription
        {
            get
            {
                return _BetaRegionDescription;
            }
            set
            {
                ReportPropertyChanging("BetaRegionDescription");
                // The description follows the same rule as the name: null throws from
                // SetValidValue after the changing notification and before the field changes.
                _BetaRegionDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BetaRegionDescription");
            }
        }
        private global::System.String _BetaRegionDescription;
    
        /// <summary>
        /// Optional timestamp; null is a valid stored value. The factory leaves it null, and any
        /// value a caller assigns passes straight through.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> LastChange
        {
            get
            {
                return _LastChange;
            }
            set
            {
                ReportPropertyChanging("LastChange");
                _LastChange = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastChange");
            }
        }
        private Nullable<global::System.DateTime> _LastChange;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Region this localization belongs to, reached through
        /// FK_BetaRegionLocalizations_BetaRegions. Assigning a region here is mirrored in that
        /// region's BetaRegionLocalizations collection by the relationship manager. Assigning null
        /// sets the reference's Value to null.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaRegionLocalizations_BetaRegions", "BetaRegion")]
        public global::GarbeVia.BusinessLayer.Model.BetaRegion BetaRegion
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaRegion>("GarbeViaModel.FK_BetaRegionLocalizations_BetaRegions", "BetaRegion").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaRegion>("GarbeViaModel.FK_BetaRegionLocalizations_BetaRegions", "BetaRegion").Value = value;
            }
        }
        
        /// <summary>
        /// Returns the underlying EntityReference for the region. A non-null assignment initializes
        /// the related end from the given reference, while a null assignment does nothing at all.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::GarbeVia.BusinessLayer.Model.BetaRegion> BetaRegionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaRegion>("GarbeViaModel.FK_BetaRegionLocalizations_BetaRegions", "BetaRegion");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaRegion>("GarbeViaModel.FK_BetaRegionLocalizations_BetaRegions", "BetaRegion", value);
                }
            }
        }
        
        /// <summary>
        /// Culture of this row through FK_BetaRegionLocalizations_LocalizationCultures. Like
        /// BetaRegion, it is excluded from XML and SOAP serialization but still carried by the data
        /// contract.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaRegionLocalizations_LocalizationCultures", "LocalizationCulture")]
        public global::GarbeVia.BusinessLayer.Model.LocalizationCulture LocalizationCulture
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.LocalizationCulture>("GarbeViaModel.FK_BetaRegionLocalizations_LocalizationCultures", "LocalizationCulture").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.LocalizationCulture>("GarbeViaModel.FK_BetaRegionLocalizations_LocalizationCultures", "LocalizationCulture").Value = value;
            }
        }
        
        /// <summary>
        /// Raw EntityReference to the culture, hidden from property grids. Its setter ignores null
        /// instead of clearing the relationship.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::GarbeVia.BusinessLayer.Model.LocalizationCulture> LocalizationCultureReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.LocalizationCulture>("GarbeViaModel.FK_BetaRegionLocalizations_LocalizationCultures", "LocalizationCulture");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::GarbeVia.BusinessLayer.Model.LocalizationCulture>("GarbeViaModel.FK_BetaRegionLocalizations_LocalizationCultures", "LocalizationCulture", value);
                }
            }
        }

        #endregion

    }
}
