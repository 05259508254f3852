using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Model
{
    /// <summary>
    /// Entity for a price list in one currency, valid from ValidFrom; Products is filled by the
    /// order from the list's prices and is not mapped.
    /// </summary>
    [EdmEntityType(NamespaceName="GarbeViaModel", Name="Pricelist")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class Pricelist : EntityObject, IEntity
    {
        #region Factory Method

        /// <summary>
        /// Create a new Pricelist object.
        /// </summary>
        /// <param name="pricelistId">Initial value of PricelistId.</param>
        /// <param name="priceRowId">Initial value of PriceRowId.</param>
        /// <param name="currency">Initial value of Currency.</param>
        /// <param name="validFrom">Initial value of ValidFrom.</param>
        /// <param name="lastChange">Initial value of LastChange.</param>
        public static Pricelist CreatePricelist(global::System.Guid pricelistId, global::System.Guid priceRowId, global::System.String currency, global::System.DateTime validFrom, global::System.DateTime lastChange)
        {
            // The currency goes through the non-nullable string check, so a null currency throws.
            // Nothing here compares ValidFrom with LastChange.
            Pricelist pricelist = new Pricelist();
            pricelist.PricelistId = pricelistId;
            pricelist.PriceRowId = priceRowId;
            pricelist.Currency = currency;
            pricelist.ValidFrom = validFrom;
            pricelist.LastChange = lastChange;
            return pricelist;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid PricelistId
        {
            get
            {
                return this._PricelistId;
            }
            set
            {
                // Key setter: an equal id reports nothing, and a different id on a list the
                // context tracks is refused with an exception.
                if (this._PricelistId != value)
                {
                    this.ReportPropertyChanging("PricelistId");
                    this._PricelistId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("PricelistId");
                }
            }
        }
        private global::System.Guid _PricelistId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid PriceRowId
        {
            get
            {
                return this._PriceRowId;
            }
            set
            {
                // This class has no navigation property for the price row; PriceRowId is only an
                // id, and nothing here checks that the row exists.
                this.ReportPropertyChanging("PriceRowId");
                this._PriceRowId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PriceRowId");
            }
        }
        private global::System.Guid _PriceRowId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Currency
        {
            get
            {
                return this._Currency;
            }
            set
            {
                this.ReportPropertyChanging("Currency");
                // The false argument rejects null; the text is not checked against any list of
                // currencies.
                this._Currency = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Currency");
            }
        }
        private global::System.String _Currency;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime ValidFrom
        {
            get
            {
                return this._ValidFrom;
            }
            set
            {
                this.ReportPropertyChanging("ValidFrom");
                this._ValidFrom = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ValidFrom");
            }
        }
        private global::System.DateTime _ValidFrom;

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

        /// <summary>
        /// Skipped by XML and SOAP serialization; the data contract serializer includes the prices.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("GarbeViaModel", "FK_Prices_Pricelists", "Price")]
        public EntityCollection<Price> Prices
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Price>("GarbeViaModel.FK_Prices_Pricelists", "Price");
            }
            set
            {
                // Null is skipped; the collection cannot be removed through this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Price>("GarbeViaModel.FK_Prices_Pricelists", "Price", value);
                }
            }
        }

        #endregion

        #region IEntity Members

        /// <summary>
        /// Id is not mapped; it is an alias of the key and goes through the PricelistId setter.
        /// </summary>
        public Guid Id
        {
            // Setting Id runs the PricelistId setter, so on a tracked list any different value is
            // refused.
            get { return this.PricelistId; }
            set { this.PricelistId = value; }
        }

        #endregion

        #region Order Values

        /// <summary>
        /// The products of this list for the current order; it is not mapped.
        /// </summary>
        public List<Product> Products
        {
            // Null until assigned. It has no DataMember, so the data contract serializer leaves it
            // out, and the change tracker never sees it.
            get { return this._Products; }
            set { this._Products = value; }
        }
        private List<Product> _Products;

        #endregion
    }
}
