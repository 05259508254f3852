namespace GarbeVia.BusinessLayer.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="BetaOrder")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class BetaOrder : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject, IEntity
    {
        #region Factory Method
        /// <summary>
        /// Create a new BetaOrder object.
        /// </summary>
        /// <param name="betaOrderId">Initial value of the BetaOrderId property.</param>
        /// <param name="data">Initial value of the Data property.</param>
        /// <param name="lastChange">Initial value of the LastChange property.</param>
        public static BetaOrder CreateBetaOrder(global::System.Guid betaOrderId, global::System.Byte[] data, global::System.DateTime lastChange)
        {
            BetaOrder betaOrder = new BetaOrder();
            betaOrder.BetaOrderId = betaOrderId;
            betaOrder.Data = data;
            betaOrder.LastChange = lastChange;
            return betaOrder;
        }
        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid BetaOrderId
        {
            get
            {
                return _BetaOrderId;
            }
            set
            {
                if (_BetaOrderId != value)
                {
                    ReportPropertyChanging("BetaOrderId");
                    _BetaOrderId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BetaOrderId");
                }
            }
        }
        private global::System.Guid _BetaOrderId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte[] Data
        {
            get
            {
                return global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.GetValidValue(_Data);
            }
            set
            {
                ReportPropertyChanging("Data");
                _Data = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Data");
            }
        }
        private global::System.Byte[] _Data;
    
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

        #endregion

        #region IEntity implementation

        public global::System.Guid Id
        {
            get
            {
                return this.BetaOrderId;
            }
            set
            {
                this.BetaOrderId = value;
            }
        }

        #endregion

    }

    #endregion

}
