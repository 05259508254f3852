/*
 * Represents a person attached to one BetaRegion, with required contact text fields, as an Entity
 * Framework entity. The scalar setters report each change to the change tracker, and the four
 * string setters reject null through SetValidValue. The BetaRegion navigation property and the
 * BetaRegionId scalar both point at the owning region. The navigation property is the reference
 * end of the association that BetaRegion.BetaRegionalManagers exposes as a collection.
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
    [EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="BetaRegionalManager")]
    public class BetaRegionalManager : EntityObject
    {
        /// <summary>
        /// Sets every non-nullable member through its setter. Passing null for name, phoneNumber,
        /// email or description throws a ConstraintException partway through, after earlier members
        /// have already been assigned to the discarded object. LastChange stays null.
        /// </summary>
        public static global::GarbeVia.BusinessLayer.Model.BetaRegionalManager CreateBetaRegionalManager(global::System.Guid betaManagerId, global::System.String name, global::System.String phoneNumber, global::System.String email, global::System.String description, global::System.Guid betaRegionId)
        {
            BetaRegionalManager betaRegionalManager = new global::GarbeVia.BusinessLayer.Model.BetaRegionalManager();
            betaRegionalManager.BetaManagerId = betaManagerId;
            betaRegionalManager.Name = name;
            betaRegionalManager.PhoneNumber = phoneNumber;
            betaRegionalManager.Email = email;
            betaRegionalManager.Description = description;
            betaRegionalManager.BetaRegionId = betaRegionId;
            return betaRegionalManager;
        }
        #region Primitive Properties
        
        /// <summary>
        /// Entity key, and the only setter here that checks for an unchanged value before
        /// reporting. Set it before the entity is attached, because Entity Framework rejects key
        /// changes on attached entities outside the Added state.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid BetaManagerId
        {
            get
            {
                return _BetaManagerId;
            }
            set
            {
                if (_BetaManagerId != value)
                {
                    ReportPropertyChanging("BetaManagerId");
                    _BetaManagerId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BetaManagerId");
                }
            }
        }
        private global::System.Guid _BetaManagerId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Passing false tells SetValidValue that null is not allowed, so a null Name
                // throws after PropertyChanging and leaves the old value in place. PhoneNumber,
                // Email and Description below follow the same rule.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String PhoneNumber
        {
            get
            {
                return _PhoneNumber;
            }
            set
            {
                ReportPropertyChanging("PhoneNumber");
                _PhoneNumber = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PhoneNumber");
            }
        }
        private global::System.String _PhoneNumber;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Email");
            }
        }
        private global::System.String _Email;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        /// <summary>
        /// Scalar Guid of the owning region. It is written independently of the BetaRegion
        /// navigation property, and assigning it does not load that region.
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
        /// Nullable timestamp that the factory does not set, so it reads null until a caller
        /// assigns it.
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
        /// Owning region through FK_BetaManagers_BetaRegions. Assigning a region here adds this
        /// manager to that region's BetaRegionalManagers collection through relationship fixup, and
        /// assigning null removes the link.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaManagers_BetaRegions", "BetaRegion")]
        public global::GarbeVia.BusinessLayer.Model.BetaRegion BetaRegion
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaRegion>("GarbeViaModel.FK_BetaManagers_BetaRegions", "BetaRegion").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaRegion>("GarbeViaModel.FK_BetaManagers_BetaRegions", "BetaRegion").Value = value;
            }
        }
        
        /// <summary>
        /// The EntityReference behind BetaRegion. Only a non-null value initializes it, so
        /// assigning null is ignored.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<global::GarbeVia.BusinessLayer.Model.BetaRegion> BetaRegionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaRegion>("GarbeViaModel.FK_BetaManagers_BetaRegions", "BetaRegion");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::GarbeVia.BusinessLayer.Model.BetaRegion>("GarbeViaModel.FK_BetaManagers_BetaRegions", "BetaRegion", value);
                }
            }
        }

        #endregion

    }
}
