using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Model
{
    /// <summary>
    /// Entity for one catalogue item; ProductId is the key and ProductBranchId the foreign key
    /// to its branch. UnitCount is a per-order working value and is not mapped.
    /// </summary>
    [EdmEntityType(NamespaceName="GarbeViaModel", Name="Product")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class Product : EntityObject, IEntity
    {
        #region Factory Method

        /// <summary>
        /// Create a new Product object.
        /// </summary>
        /// <param name="productId">Initial value of ProductId.</param>
        /// <param name="productBranchId">Initial value of ProductBranchId.</param>
        /// <param name="catalogNumber">Initial value of CatalogNumber.</param>
        /// <param name="lastChange">Initial value of LastChange.</param>
        public static Product CreateProduct(global::System.Guid productId, global::System.Guid productBranchId, global::System.String catalogNumber, global::System.DateTime lastChange)
        {
            // A null catalogNumber throws through its setter. The new product has only
            // ProductBranchId, no branch object, and starts with UnitCount 0 and DoesWant null.
            Product product = new Product();
            product.ProductId = productId;
            product.ProductBranchId = productBranchId;
            product.CatalogNumber = catalogNumber;
            product.LastChange = lastChange;
            return product;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ProductId
        {
            get
            {
                return this._ProductId;
            }
            set
            {
                // Key setter: an equal id reports nothing, and a different id on a product the
                // context tracks is refused with an exception.
                if (this._ProductId != value)
                {
                    this.ReportPropertyChanging("ProductId");
                    this._ProductId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ProductId");
                }
            }
        }
        private global::System.Guid _ProductId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ProductBranchId
        {
            get
            {
                return this._ProductBranchId;
            }
            set
            {
                // The final true in the relationship metadata makes FK_Products_ProductBranches a
                // foreign-key association, so the context keeps this id and ProductBranch in step.
                this.ReportPropertyChanging("ProductBranchId");
                this._ProductBranchId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductBranchId");
            }
        }
        private global::System.Guid _ProductBranchId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String CatalogNumber
        {
            get
            {
                return this._CatalogNumber;
            }
            set
            {
                this.ReportPropertyChanging("CatalogNumber");
                // Null is rejected; nothing here makes catalogue numbers unique.
                this._CatalogNumber = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CatalogNumber");
            }
        }
        private global::System.String _CatalogNumber;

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
        [EdmRelationshipNavigationProperty("GarbeViaModel", "FK_Products_ProductBranches", "ProductBranch")]
        public ProductBranch ProductBranch
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductBranch>("GarbeViaModel.FK_Products_ProductBranches", "ProductBranch").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductBranch>("GarbeViaModel.FK_Products_ProductBranches", "ProductBranch").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<ProductBranch> ProductBranchReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductBranch>("GarbeViaModel.FK_Products_ProductBranches", "ProductBranch");
            }
            set
            {
                // Null is skipped, so only the ProductBranch setter can clear the link.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductBranch>("GarbeViaModel.FK_Products_ProductBranches", "ProductBranch", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("GarbeViaModel", "FK_ProductLocalizations_Products", "ProductLocalization")]
        public EntityCollection<ProductLocalization> ProductLocalizations
        {
            get
            {
                // The model and relationship names must match the assembly-level metadata exactly,
                // or the relationship manager fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductLocalization>("GarbeViaModel.FK_ProductLocalizations_Products", "ProductLocalization");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductLocalization>("GarbeViaModel.FK_ProductLocalizations_Products", "ProductLocalization", value);
                }
            }
        }

        #endregion

        #region IEntity Members

        /// <summary>
        /// Id is not mapped; it is an alias of the key and goes through the ProductId setter.
        /// </summary>
        public Guid Id
        {
            // Setting Id runs the ProductId setter, so on a tracked product any different value is
            // refused.
            get { return this.ProductId; }
            set { this.ProductId = value; }
        }

        #endregion

        #region Order Values

        /// <summary>
        /// The quantity calculated or entered for the current order; it is not mapped.
        /// </summary>
        public double UnitCount
        {
            // A double, so fractional quantities are kept; the default is 0. It has no DataMember,
            // so it does not cross a data contract boundary, and it is never saved.
            get { return this._UnitCount; }
            set { this._UnitCount = value; }
        }
        private double _UnitCount;

        /// <summary>
        /// Whether the current order wants the product. Loaded from the catalogue, whose value is
        /// the product's default wish flag; the setter reports no change, so an order's choice is
        /// never written back.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public bool? DoesWant
        {
            // Assigning it raises no PropertyChanged either, so bound views are not told of a
            // change. It has no DataMember, so data contract serialization drops it.
            get { return this._DoesWant; }
            set { this._DoesWant = value; }
        }
        private bool? _DoesWant;

        #endregion
    }
}
