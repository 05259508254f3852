using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Model
{
    /// <summary>
    /// Entity for a price row; a price list belongs to the row named like its culture.
    /// </summary>
    [EdmEntityType(NamespaceName="GarbeViaModel", Name="PriceRow")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class PriceRow : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new PriceRow object.
        /// </summary>
        /// <param name="priceRowId">Initial value of PriceRowId.</param>
        /// <param name="name">Initial value of Name.</param>
        public static PriceRow CreatePriceRow(global::System.Guid priceRowId, global::System.String name)
        {
            // Uses the setters, so a null name throws here rather than at save time. The new row
            // is not attached to any context.
            PriceRow priceRow = new PriceRow();
            priceRow.PriceRowId = priceRowId;
            priceRow.Name = name;
            return priceRow;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid PriceRowId
        {
            get
            {
                return this._PriceRowId;
            }
            set
            {
                // Same key rule as the other entities: an equal id reports nothing, and a
                // different id on a tracked row is refused.
                if (this._PriceRowId != value)
                {
                    this.ReportPropertyChanging("PriceRowId");
                    this._PriceRowId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("PriceRowId");
                }
            }
        }
        private global::System.Guid _PriceRowId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The false argument makes a null name throw; an empty string is accepted.
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        #endregion
    }
}
