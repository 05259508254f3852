using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Model
{
    /// <summary>
    /// Entity for a product group heading of the price list; its names are in
    /// ProductBranchLocalizations.
    /// </summary>
    [EdmEntityType(NamespaceName="GarbeViaModel", Name="ProductBranch")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class ProductBranch : EntityObject, IEntity
    {
        #region Factory Method

        /// <summary>
        /// Create a new ProductBranch object.
        /// </summary>
        /// <param name="productBranchId">Initial value of ProductBranchId.</param>
        /// <param name="lastChange">Initial value of LastChange.</param>
        public static ProductBranch CreateProductBranch(global::System.Guid productBranchId, global::System.DateTime lastChange)
        {
            // Only the id and timestamp are required; localized names are added separately through
            // ProductBranchLocalizations.
            ProductBranch productBranch = new ProductBranch();
            productBranch.ProductBranchId = productBranchId;
            productBranch.LastChange = lastChange;
            return productBranch;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ProductBranchId
        {
            get
            {
                return this._ProductBranchId;
            }
            set
            {
                // Key setter: an equal id reports nothing, and a different id on a branch the
                // context tracks is refused with an exception.
                if (this._ProductBranchId != value)
                {
                    this.ReportPropertyChanging("ProductBranchId");
                    this._ProductBranchId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ProductBranchId");
                }
            }
        }
        private global::System.Guid _ProductBranchId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime LastChange
        {
            get
            {
                return this._LastChange;
            }
            set
            {
                // Reports every assignment, so setting an equal time still raises the change
                // events; nothing here sets it automatically.
                this.ReportPropertyChanging("LastChange");
                this._LastChange = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastChange");
            }
        }
        private global::System.DateTime _LastChange;

        #endregion

        #region Navigation Properties

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("GarbeViaModel", "FK_ProductBranchLocalizations_ProductBranches", "ProductBranchLocalization")]
        public EntityCollection<ProductBranchLocalization> ProductBranchLocalizations
        {
            get
            {
                // The relationship name and end must match the assembly metadata exactly, or the
                // lookup fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductBranchLocalization>("GarbeViaModel.FK_ProductBranchLocalizations_ProductBranches", "ProductBranchLocalization");
            }
            set
            {
                // Null is skipped; the localization collection can't be dropped through this
                // setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductBranchLocalization>("GarbeViaModel.FK_ProductBranchLocalizations_ProductBranches", "ProductBranchLocalization", value);
                }
            }
        }

        #endregion

        #region IEntity Members

        /// <summary>
        /// Id is not mapped; it is an alias of the key and goes through the ProductBranchId setter.
        /// </summary>
        public Guid Id
        {
            // Setting Id on a tracked branch is refused for any different value, as for
            // ProductBranchId.
            get { return this.ProductBranchId; }
            set { this.ProductBranchId = value; }
        }

        #endregion
    }
}
