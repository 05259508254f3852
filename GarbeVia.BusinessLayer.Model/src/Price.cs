using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Model
{
    /// <summary>
    /// Entity for the price of one product in one price list and display category;
    /// ProductCategoryId holds the ProductDisplayCategory's DisplayCategoryId.
    /// </summary>
    [EdmEntityType(NamespaceName="GarbeViaModel", Name="Price")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class Price : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new Price object.
        /// </summary>
        /// <param name="priceId">Initial value of PriceId.</param>
        /// <param name="pricelistId">Initial value of PricelistId.</param>
        /// <param name="productId">Initial value of ProductId.</param>
        /// <param name="productCategoryId">Initial value of ProductCategoryId.</param>
        /// <param name="productPrice">Initial value of ProductPrice.</param>
        /// <param name="lastChange">Initial value of LastChange.</param>
        public static Price CreatePrice(global::System.Guid priceId, global::System.Guid pricelistId, global::System.Guid productId, global::System.Guid productCategoryId, global::System.Decimal productPrice, global::System.DateTime lastChange)
        {
            // Goes through the property setters, so each value gets the same checks and change
            // events as a later assignment. Only ids are set; no Product or Pricelist object is
            // linked, and nothing checks the fields against each other.
            Price price = new Price();
            price.PriceId = priceId;
            price.PricelistId = pricelistId;
            price.ProductId = productId;
            price.ProductCategoryId = productCategoryId;
            price.ProductPrice = productPrice;
            price.LastChange = lastChange;
            return price;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid PriceId
        {
            get
            {
                return this._PriceId;
            }
            set
            {
                // Entity key. The change tracker refuses a new key on an entity it already tracks,
                // so this equality check lets the same id be assigned again without reporting
                // anything.
                if (this._PriceId != value)
                {
                    this.ReportPropertyChanging("PriceId");
                    this._PriceId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("PriceId");
                }
            }
        }
        private global::System.Guid _PriceId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid PricelistId
        {
            get
            {
                return this._PricelistId;
            }
            set
            {
                // Non-key setters report every assignment, so PropertyChanging and PropertyChanged
                // fire even when the new value equals the old one.
                this.ReportPropertyChanging("PricelistId");
                this._PricelistId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PricelistId");
            }
        }
        private global::System.Guid _PricelistId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ProductId
        {
            get
            {
                return this._ProductId;
            }
            set
            {
                this.ReportPropertyChanging("ProductId");
                this._ProductId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductId");
            }
        }
        private global::System.Guid _ProductId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ProductCategoryId
        {
            get
            {
                return this._ProductCategoryId;
            }
            set
            {
                this.ReportPropertyChanging("ProductCategoryId");
                this._ProductCategoryId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductCategoryId");
            }
        }
        private global::System.Guid _ProductCategoryId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal ProductPrice
        {
            get
            {
                return this._ProductPrice;
            }
            set
            {
                // No range check here: zero or a negative amount is stored as given.
                this.ReportPropertyChanging("ProductPrice");
                this._ProductPrice = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProductPrice");
            }
        }
        private global::System.Decimal _ProductPrice;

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
                // No setter updates LastChange by itself; it only holds what the caller assigns.
                this.ReportPropertyChanging("LastChange");
                this._LastChange = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastChange");
            }
        }
        private global::System.DateTime _LastChange;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Skipped by XML and SOAP serialization. The data contract serializer includes it, and
        /// IsReference on the class keeps a product shared by several prices as one object.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("GarbeViaModel", "FK_Prices_Products", "Product")]
        public Product Product
        {
            get
            {
                // Reads the same FK_Prices_Products end as ProductReference, so a change made
                // through either is seen by the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("GarbeViaModel.FK_Prices_Products", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("GarbeViaModel.FK_Prices_Products", "Product").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("GarbeViaModel.FK_Prices_Products", "Product");
            }
            set
            {
                // Null is skipped, so assigning null here never clears the link; only the Product
                // setter can.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("GarbeViaModel.FK_Prices_Products", "Product", value);
                }
            }
        }

        #endregion
    }
}
