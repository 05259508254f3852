/*
 * Represents a BetaRegion row of the GarbeViaModel conceptual model as an Entity Framework entity.
 * It keeps its scalar columns in private fields and reaches related BetaCountry,
 * BetaRegionalManager, BetaRegionLocalization and Projectant entities through the relationship
 * manager. Each scalar setter wraps its field write in ReportPropertyChanging and
 * ReportPropertyChanged, so the change tracker and any PropertyChanged listeners see the
 * assignment. Navigation properties hold no fields; they look up a related end by relationship and
 * role name on each call, so those strings must match the model. DataContract with IsReference
 * keeps shared and cyclic references intact when a graph of these entities is serialized.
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
    [EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="BetaRegion")]
    public class BetaRegion : EntityObject
    {
        /// <summary>
        /// Builds a detached entity with the four non-nullable scalars set through their setters,
        /// so each one raises change notifications. LastChange stays null and no related entities
        /// are attached. Setting BetaCountryId here fills only the Guid scalar and leaves the
        /// BetaCountry navigation property unset.
        /// </summary>
        public static global::GarbeVia.BusinessLayer.Model.BetaRegion CreateBetaRegion(global::System.Guid betaRegionId, global::System.Int32 betaIdNumber, global::System.Guid betaCountryId, global::System.Boolean isActive)
        {
            BetaRegion betaRegion = new global::GarbeVia.BusinessLayer.Model.BetaRegion();
            betaRegion.BetaRegionId = betaRegionId;
            betaRegion.BetaIdNumber = betaIdNumber;
            betaRegion.BetaCountryId = betaCountryId;
            betaRegion.IsActive = isActive;
            return betaRegion;
        }
        #region Primitive Properties
        
        /// <summary>
        /// Entity key. Unlike the other setters, this one compares before reporting, so assigning
        /// the current Guid raises no notifications. Entity Framework refuses real key changes on
        /// attached entities that are not in the Added state, so set the key before attaching.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid BetaRegionId
        {
            get
            {
                return _BetaRegionId;
            }
            set
            {
                if (_BetaRegionId != value)
                {
                    ReportPropertyChanging("BetaRegionId");
                    _BetaRegionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BetaRegionId");
                }
            }
        }
        private global::System.Guid _BetaRegionId;
    
        /// <summary>
        /// There is no equality check here: assigning the number the property already holds still
        /// raises both PropertyChanging and PropertyChanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 BetaIdNumber
        {
            get
            {
                return _BetaIdNumber;
            }
            set
            {
                ReportPropertyChanging("BetaIdNumber");
                _BetaIdNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BetaIdNumber");
            }
        }
        private global::System.Int32 _BetaIdNumber;
    
        /// <summary>
        /// Guid of the related BetaCountry, held as a plain scalar next to the BetaCountry
        /// navigation property. Like every non-key setter, it reports a change on each assignment,
        /// even when the value is the same.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid BetaCountryId
        {
            get
            {
                return _BetaCountryId;
            }
            set
            {
                ReportPropertyChanging("BetaCountryId");
                _BetaCountryId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BetaCountryId");
            }
        }
        private global::System.Guid _BetaCountryId;
    
        /// <summary>
        /// This is the only nullable scalar on the entity. The factory never sets it, so a new
        /// entity carries null until a caller assigns a time.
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
    
        /// <summary>
        /// Required flag supplied by the factory. For example, setting true on an entity that is
        /// already true still raises both notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                ReportPropertyChanging("IsActive");
                _IsActive = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsActive");
            }
        }
        private global::System.Boolean _IsActive;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Reads and writes the single BetaCountry at the other end of FK_BetaRegions_BetaRegions
        /// through the same EntityReference that BetaCountryReference returns. Assigning null sets
        /// that reference's Value to null and so drops the relationship. XmlIgnore and SoapIgnore
        /// keep this property out of XML and SOAP output, so those serializers do not walk into the
        /// related graph.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaRegions_BetaRegions", "BetaCountry")]
        public global::GarbeVia.BusinessLayer.Model.BetaCountry BetaCountry
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaCountry>("GarbeViaModel.FK_BetaRegions_BetaRegions", "BetaCountry").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaCountry>("GarbeViaModel.FK_BetaRegions_BetaRegions", "BetaCountry").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference itself, for loading or inspecting the related end without
        /// going through Value. The setter only initializes the reference when handed a non-null
        /// one, so assigning null is ignored rather than clearing the link. Browsable(false) hides
        /// it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::GarbeVia.BusinessLayer.Model.BetaCountry> BetaCountryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaCountry>("GarbeViaModel.FK_BetaRegions_BetaRegions", "BetaCountry");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaCountry>("GarbeViaModel.FK_BetaRegions_BetaRegions", "BetaCountry", value);
                }
            }
        }
        
        /// <summary>
        /// Collection end of FK_BetaManagers_BetaRegions, whose reference end is
        /// BetaRegionalManager.BetaRegion. The relationship manager mirrors a manager added or
        /// removed here on that manager's reference. Assigning null to this property is ignored, as
        /// with the other collection setters.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaManagers_BetaRegions", "BetaRegionalManager")]
        public EntityCollection<global::GarbeVia.BusinessLayer.Model.BetaRegionalManager> BetaRegionalManagers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::GarbeVia.BusinessLayer.Model.BetaRegionalManager>("GarbeViaModel.FK_BetaManagers_BetaRegions", "BetaRegionalManager");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::GarbeVia.BusinessLayer.Model.BetaRegionalManager>("GarbeViaModel.FK_BetaManagers_BetaRegions", "BetaRegionalManager", value);
                }
            }
        }
        
        /// <summary>
        /// Per-culture name and description rows for this region. This is the collection end of the
        /// association that BetaRegionLocalization.BetaRegion points back through.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaRegionLocalizations_BetaRegions", "BetaRegionLocalization")]
        public EntityCollection<global::GarbeVia.BusinessLayer.Model.BetaRegionLocalization> BetaRegionLocalizations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::GarbeVia.BusinessLayer.Model.BetaRegionLocalization>("GarbeViaModel.FK_BetaRegionLocalizations_BetaRegions", "BetaRegionLocalization");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::GarbeVia.BusinessLayer.Model.BetaRegionLocalization>("GarbeViaModel.FK_BetaRegionLocalizations_BetaRegions", "BetaRegionLocalization", value);
                }
            }
        }
        
        /// <summary>
        /// Projectants tied to this region by FK_BetaRegions_Projectants. The getter resolves the
        /// collection by that relationship and the Projectant role name.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaRegions_Projectants", "Projectant")]
        public EntityCollection<global::GarbeVia.BusinessLayer.Model.Projectant> Projectants
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::GarbeVia.BusinessLayer.Model.Projectant>("GarbeViaModel.FK_BetaRegions_Projectants", "Projectant");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::GarbeVia.BusinessLayer.Model.Projectant>("GarbeViaModel.FK_BetaRegions_Projectants", "Projectant", value);
                }
            }
        }

        #endregion

    }
}
