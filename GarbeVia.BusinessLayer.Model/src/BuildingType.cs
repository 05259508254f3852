/*
 * Represents a building type in the GarbeViaModel conceptual model as an Entity Framework entity
 * carrying only a Guid key and an optional LastChange timestamp. Its per-culture text is reached
 * through the BuildingTypeLocalizations collection, which the relationship manager resolves by
 * relationship and role name.
 */
namespace GarbeVia.BusinessLayer.Model
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="BuildingType")]
    public class BuildingType : EntityObject
    {
        /// <summary>
        /// Creates a detached instance with only the key assigned. LastChange stays null and the
        /// localization collection starts without any attached rows.
        /// </summary>
        public static global::GarbeVia.BusinessLayer.Model.BuildingType CreateBuildingType(global::System.Guid buildingTypeId)
        {
            BuildingType buildingType = new global::GarbeVia.BusinessLayer.Model.BuildingType();
            buildingType.BuildingTypeId = buildingTypeId;
            return buildingType;
        }
        #region Primitive Properties
        
        /// <summary>
        /// Key setter that raises notifications only when the Guid actually differs. Entity
        /// Framework rejects key changes on attached entities outside the Added state.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid BuildingTypeId
        {
            get
            {
                return _BuildingTypeId;
            }
            set
            {
                if (_BuildingTypeId != value)
                {
                    ReportPropertyChanging("BuildingTypeId");
                    _BuildingTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BuildingTypeId");
                }
            }
        }
        private global::System.Guid _BuildingTypeId;
    
        /// <summary>
        /// Nullable timestamp that the factory does not set. Unlike the key setter, it reports a
        /// change even when the same value is assigned again.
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
        /// Per-culture rows for this building type, keyed by the
        /// FK_BuildingTypeLocalizations_BuildingTypeLocalizations relationship and the
        /// BuildingTypeLocalization role. The setter initializes the collection only from a
        /// non-null value.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BuildingTypeLocalizations_BuildingTypeLocalizations", "BuildingTypeLocalization")]
        public EntityCollection<global::GarbeVia.BusinessLayer.Model.BuildingTypeLocalization> BuildingTypeLocalizations
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::GarbeVia.BusinessLayer.Model.BuildingTypeLocalization>("GarbeViaModel.FK_BuildingTypeLocalizations_BuildingTypeLocalizations", "BuildingTypeLocalization");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::GarbeVia.BusinessLayer.Model.BuildingTypeLocalization>("GarbeViaModel.FK_BuildingTypeLocalizations_BuildingTypeLocalizations", "BuildingTypeLocalization", value);
                }
            }
        }

        #endregion

    }
}
