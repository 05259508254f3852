using System;

namespace GarbeVia.BusinessLayer.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="BuildingTypeLocalization")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class BuildingTypeLocalization : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new BuildingTypeLocalization object.
        /// </summary>
        /// <param name="localizationId">Initial value of the LocalizationId property.</param>
        /// <param name="buildingTypeId">Initial value of the BuildingTypeId property.</param>
        /// <param name="cultureId">Initial value of the CultureId property.</param>
        /// <param name="buildingTypeName">Initial value of the BuildingTypeName property.</param>
        /// <param name="buildingTypeFullName">Initial value of the BuildingTypeFullName property.</param>
        public static BuildingTypeLocalization CreateBuildingTypeLocalization(global::System.Guid localizationId, global::System.Guid buildingTypeId, global::System.Guid cultureId, global::System.String buildingTypeName, global::System.String buildingTypeFullName)
        {
            BuildingTypeLocalization buildingTypeLocalization = new BuildingTypeLocalization();
            buildingTypeLocalization.LocalizationId = localizationId;
            buildingTypeLocalization.BuildingTypeId = buildingTypeId;
            buildingTypeLocalization.CultureId = cultureId;
            buildingTypeLocalization.BuildingTypeName = buildingTypeName;
            buildingTypeLocalization.BuildingTypeFullName = buildingTypeFullName;
            return buildingTypeLocalization;
        }

        #endregion

        #region Scalar Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid LocalizationId
        {
            get
            {
                return _LocalizationId;
            }
            set
            {
                if (_LocalizationId != value)
                {
                    this.ReportPropertyChanging("LocalizationId");
                    _LocalizationId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LocalizationId");
                }
            }
        }
        private global::System.Guid _LocalizationId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid BuildingTypeId
        {
            get
            {
                return _BuildingTypeId;
            }
            set
            {
                this.ReportPropertyChanging("BuildingTypeId");
                _BuildingTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BuildingTypeId");
            }
        }
        private global::System.Guid _BuildingTypeId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid CultureId
        {
            get
            {
                return _CultureId;
            }
            set
            {
                this.ReportPropertyChanging("CultureId");
                _CultureId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CultureId");
            }
        }
        private global::System.Guid _CultureId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String BuildingTypeName
        {
            get
            {
                return _BuildingTypeName;
            }
            set
            {
                this.ReportPropertyChanging("BuildingTypeName");
                _BuildingTypeName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("BuildingTypeName");
            }
        }
        private global::System.String _BuildingTypeName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String BuildingTypeFullName
        {
            get
            {
                return _BuildingTypeFullName;
            }
            set
            {
                this.ReportPropertyChanging("BuildingTypeFullName");
                _BuildingTypeFullName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("BuildingTypeFullName");
            }
        }
        private global::System.String _BuildingTypeFullName;
    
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
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BuildingTypeLocalizations_BuildingTypeLocalizations", "BuildingType")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public BuildingType BuildingType
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BuildingType>("GarbeViaModel.FK_BuildingTypeLocalizations_BuildingTypeLocalizations", "BuildingType").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BuildingType>("GarbeViaModel.FK_BuildingTypeLocalizations_BuildingTypeLocalizations", "BuildingType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<BuildingType> BuildingTypeReference
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BuildingType>("GarbeViaModel.FK_BuildingTypeLocalizations_BuildingTypeLocalizations", "BuildingType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BuildingType>("GarbeViaModel.FK_BuildingTypeLocalizations_BuildingTypeLocalizations", "BuildingType", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BuildingTypeLocalizations_LocalizationCultures", "LocalizationCulture")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public LocalizationCulture LocalizationCulture
        {
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_BuildingTypeLocalizations_LocalizationCultures", "LocalizationCulture").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_BuildingTypeLocalizations_LocalizationCultures", "LocalizationCulture").Value = value;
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
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_BuildingTypeLocalizations_LocalizationCultures", "LocalizationCulture");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LocalizationCulture>("GarbeViaModel.FK_BuildingTypeLocalizations_LocalizationCultures", "LocalizationCulture", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
