namespace GarbeVia.BusinessLayer.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="BetaOrderMetadata")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class BetaOrderMetadata : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject, IEntity
    {
        #region Factory Method
        /// <summary>
        /// Create a new BetaOrderMetadata object.
        /// </summary>
        /// <param name="recordId">Initial value of the RecordId property.</param>
        /// <param name="projectantId">Initial value of the ProjectantId property.</param>
        /// <param name="betaRegionId">Initial value of the BetaRegionId property.</param>
        /// <param name="betaCountryId">Initial value of the BetaCountryId property.</param>
        /// <param name="userId">Initial value of the UserId property.</param>
        /// <param name="productFamilyId">Initial value of the ProductFamilyId property.</param>
        /// <param name="productCategoryId">Initial value of the ProductCategoryId property.</param>
        /// <param name="dateAdded">Initial value of the DateAdded property.</param>
        /// <param name="orderNumber">Initial value of the OrderNumber property.</param>
        /// <param name="buildingLocation">Initial value of the BuildingLocation property.</param>
        /// <param name="buildingTypeId">Initial value of the BuildingTypeId property.</param>
        /// <param name="lastChange">Initial value of the LastChange property.</param>
        /// <param name="totalArea">Initial value of the TotalArea property.</param>
        /// <param name="betaOrderId">Initial value of the BetaOrderId property.</param>
        /// <param name="deleted">Initial value of the Deleted property.</param>
        /// <param name="companyName">Initial value of the CompanyName property.</param>
        /// <param name="customer">Initial value of the Customer property.</param>
        /// <param name="investor">Initial value of the Investor property.</param>
        /// <param name="isPaid">Initial value of the IsPaid property.</param>
        public static BetaOrderMetadata CreateBetaOrderMetadata(global::System.Guid recordId, global::System.Guid projectantId, global::System.Guid betaRegionId, global::System.Guid betaCountryId, global::System.Guid userId, global::System.Guid productFamilyId, global::System.Guid productCategoryId, global::System.DateTime dateAdded, global::System.String orderNumber, global::System.String buildingLocation, global::System.Guid buildingTypeId, global::System.DateTime lastChange, global::System.Decimal totalArea, global::System.Guid betaOrderId, global::System.Boolean deleted, global::System.String companyName, global::System.String customer, global::System.String investor, global::System.Boolean isPaid)
        {
            BetaOrderMetadata betaOrderMetadata = new BetaOrderMetadata();
            betaOrderMetadata.RecordId = recordId;
            betaOrderMetadata.ProjectantId = projectantId;
            betaOrderMetadata.BetaRegionId = betaRegionId;
            betaOrderMetadata.BetaCountryId = betaCountryId;
            betaOrderMetadata.UserId = userId;
            betaOrderMetadata.ProductFamilyId = productFamilyId;
            betaOrderMetadata.ProductCategoryId = productCategoryId;
            betaOrderMetadata.DateAdded = dateAdded;
            betaOrderMetadata.OrderNumber = orderNumber;
            betaOrderMetadata.BuildingLocation = buildingLocation;
            betaOrderMetadata.BuildingTypeId = buildingTypeId;
            betaOrderMetadata.LastChange = lastChange;
            betaOrderMetadata.TotalArea = totalArea;
            betaOrderMetadata.BetaOrderId = betaOrderId;
            betaOrderMetadata.Deleted = deleted;
            betaOrderMetadata.CompanyName = companyName;
            betaOrderMetadata.Customer = customer;
            betaOrderMetadata.Investor = investor;
            betaOrderMetadata.IsPaid = isPaid;
            return betaOrderMetadata;
        }
        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid RecordId
        {
            get
            {
                return _RecordId;
            }
            set
            {
                if (_RecordId != value)
                {
                    ReportPropertyChanging("RecordId");
                    _RecordId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RecordId");
                }
            }
        }
        private global::System.Guid _RecordId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ProjectantId
        {
            get
            {
                return _ProjectantId;
            }
            set
            {
                ReportPropertyChanging("ProjectantId");
                _ProjectantId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProjectantId");
            }
        }
        private global::System.Guid _ProjectantId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid BetaRegionId
        {
            get
            {
                return _BetaRegionId;
            }
            set
            {
                ReportPropertyChanging("BetaRegionId");
                _BetaRegionId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BetaRegionId");
            }
        }
        private global::System.Guid _BetaRegionId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid BetaCountryId
        {
            get
            {
                return _BetaCountryId;
            }
            set
            {
                ReportPropertyChanging("BetaCountryId");
                _BetaCountryId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BetaCountryId");
            }
        }
        private global::System.Guid _BetaCountryId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                ReportPropertyChanging("UserId");
                _UserId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private global::System.Guid _UserId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid ProductFamilyId
        {
            get
            {
                return _ProductFamilyId;
            }
            set
            {
                ReportPropertyChanging("ProductFamilyId");
                _ProductFamilyId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductFamilyId");
            }
        }
        private global::System.Guid _ProductFamilyId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid ProductCategoryId
        {
            get
            {
                return _ProductCategoryId;
            }
            set
            {
                ReportPropertyChanging("ProductCategoryId");
                _ProductCategoryId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductCategoryId");
            }
        }
        private global::System.Guid _ProductCategoryId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime DateAdded
        {
            get
            {
                return _DateAdded;
            }
            set
            {
                ReportPropertyChanging("DateAdded");
                _DateAdded = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DateAdded");
            }
        }
        private global::System.DateTime _DateAdded;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String OrderNumber
        {
            get
            {
                return _OrderNumber;
            }
            set
            {
                ReportPropertyChanging("OrderNumber");
                _OrderNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("OrderNumber");
            }
        }
        private global::System.String _OrderNumber;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String BuildingLocation
        {
            get
            {
                return _BuildingLocation;
            }
            set
            {
                ReportPropertyChanging("BuildingLocation");
                _BuildingLocation = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BuildingLocation");
            }
        }
        private global::System.String _BuildingLocation;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid BuildingTypeId
        {
            get
            {
                return _BuildingTypeId;
            }
            set
            {
                ReportPropertyChanging("BuildingTypeId");
                _BuildingTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BuildingTypeId");
            }
        }
        private global::System.Guid _BuildingTypeId;
    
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
                ReportPropertyChanging("LastChange");
                _LastChange = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastChange");
            }
        }
        private global::System.DateTime _LastChange;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal TotalArea
        {
            get
            {
                return _TotalArea;
            }
            set
            {
                ReportPropertyChanging("TotalArea");
                _TotalArea = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalArea");
            }
        }
        private global::System.Decimal _TotalArea;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid BetaOrderId
        {
            get
            {
                return _BetaOrderId;
            }
            set
            {
                ReportPropertyChanging("BetaOrderId");
                _BetaOrderId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BetaOrderId");
            }
        }
        private global::System.Guid _BetaOrderId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Deleted
        {
            get
            {
                return _Deleted;
            }
            set
            {
                ReportPropertyChanging("Deleted");
                _Deleted = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Deleted");
            }
        }
        private global::System.Boolean _Deleted;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CompanyName
        {
            get
            {
                return _CompanyName;
            }
            set
            {
                ReportPropertyChanging("CompanyName");
                _CompanyName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CompanyName");
            }
        }
        private global::System.String _CompanyName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Customer
        {
            get
            {
                return _Customer;
            }
            set
            {
                ReportPropertyChanging("Customer");
                _Customer = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Customer");
            }
        }
        private global::System.String _Customer;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Investor
        {
            get
            {
                return _Investor;
            }
            set
            {
                ReportPropertyChanging("Investor");
                _Investor = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Investor");
            }
        }
        private global::System.String _Investor;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsPaid
        {
            get
            {
                return _IsPaid;
            }
            set
            {
                ReportPropertyChanging("IsPaid");
                _IsPaid = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsPaid");
            }
        }
        private global::System.Boolean _IsPaid;

        #endregion

        #region IEntity implementation

        public global::System.Guid Id
        {
            get
            {
                return this.RecordId;
            }
            set
            {
                this.RecordId = value;
            }
        }

        #endregion

    }

    #endregion

}
