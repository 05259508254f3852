using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Model
{
    /// <summary>
    /// Entity for a designer or architect who takes a share of an order; ProjectantId is the key
    /// and BetaRegionId the foreign key to the region.
    /// </summary>
    [EdmEntityType(NamespaceName="GarbeViaModel", Name="Projectant")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class Projectant : EntityObject, IEntity
    {
        #region Factory Method

        /// <summary>
        /// Create a new Projectant object.
        /// </summary>
        /// <param name="projectantId">Initial value of ProjectantId.</param>
        /// <param name="betaRegionId">Initial value of BetaRegionId.</param>
        /// <param name="sharePercentage">Initial value of SharePercentage.</param>
        /// <param name="contract">Initial value of Contract.</param>
        /// <param name="deleted">Initial value of Deleted.</param>
        /// <param name="lastChange">Initial value of LastChange.</param>
        public static Projectant CreateProjectant(global::System.Guid projectantId, global::System.Guid betaRegionId, global::System.Int32 sharePercentage, global::System.Boolean contract, global::System.Boolean deleted, global::System.DateTime lastChange)
        {
            // Only the non-nullable properties are set, so ICO, CompanyName and the other nullable
            // strings stay null. Each assignment goes through its setter, so the same null and key
            // rules apply here.
            Projectant projectant = new Projectant();
            projectant.ProjectantId = projectantId;
            projectant.BetaRegionId = betaRegionId;
            projectant.SharePercentage = sharePercentage;
            projectant.Contract = contract;
            projectant.Deleted = deleted;
            projectant.LastChange = lastChange;
            return projectant;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid ProjectantId
        {
            get
            {
                return this._ProjectantId;
            }
            set
            {
                // Re-assigning the current key does nothing and raises no change notifications. A
                // different value on an entity attached as Unchanged or Modified is a key change,
                // which Entity Framework rejects with an exception, so set the key before calling
                // Attach.
                if (this._ProjectantId != value)
                {
                    // ReportPropertyChanging must run before the field is written and
                    // ReportPropertyChanged after it, so the tracker sees the old value and then
                    // the new one. Calling Changed without Changing first makes the tracker throw.
                    this.ReportPropertyChanging("ProjectantId");
                    this._ProjectantId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ProjectantId");
                }
            }
        }
        private global::System.Guid _ProjectantId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid BetaRegionId
        {
            get
            {
                return this._BetaRegionId;
            }
            set
            {
                // Unlike the key, this setter has no equality guard, so assigning the current
                // value still raises both notifications.
                this.ReportPropertyChanging("BetaRegionId");
                this._BetaRegionId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BetaRegionId");
            }
        }
        private global::System.Guid _BetaRegionId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String ICO
        {
            get
            {
                return this._ICO;
            }
            set
            {
                this.ReportPropertyChanging("ICO");
                // Passing true allows null and matches IsNullable=true on the attribute. Change
                // the two together, because false makes a null assignment throw
                // ConstraintException.
                this._ICO = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ICO");
            }
        }
        private global::System.String _ICO;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CompanyName
        {
            get
            {
                return this._CompanyName;
            }
            set
            {
                this.ReportPropertyChanging("CompanyName");
                this._CompanyName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CompanyName");
            }
        }
        private global::System.String _CompanyName;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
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
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String StreetName
        {
            get
            {
                return this._StreetName;
            }
            set
            {
                this.ReportPropertyChanging("StreetName");
                this._StreetName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StreetName");
            }
        }
        private global::System.String _StreetName;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String City
        {
            get
            {
                return this._City;
            }
            set
            {
                this.ReportPropertyChanging("City");
                this._City = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("City");
            }
        }
        private global::System.String _City;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PostalCode
        {
            get
            {
                return this._PostalCode;
            }
            set
            {
                this.ReportPropertyChanging("PostalCode");
                this._PostalCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PostalCode");
            }
        }
        private global::System.String _PostalCode;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String PhoneNumber
        {
            get
            {
                return this._PhoneNumber;
            }
            set
            {
                this.ReportPropertyChanging("PhoneNumber");
                this._PhoneNumber = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PhoneNumber");
            }
        }
        private global::System.String _PhoneNumber;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String FaxNumber
        {
            get
            {
                return this._FaxNumber;
            }
            set
            {
                this.ReportPropertyChanging("FaxNumber");
                this._FaxNumber = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FaxNumber");
            }
        }
        private global::System.String _FaxNumber;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Email
        {
            get
            {
                return this._Email;
            }
            set
            {
                this.ReportPropertyChanging("Email");
                this._Email = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Email");
            }
        }
        private global::System.String _Email;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 SharePercentage
        {
            get
            {
                return this._SharePercentage;
            }
            set
            {
                // SetValidValue does no range check on an Int32, so any value, negative ones
                // included, is stored as given.
                this.ReportPropertyChanging("SharePercentage");
                this._SharePercentage = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SharePercentage");
            }
        }
        private global::System.Int32 _SharePercentage;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Contract
        {
            get
            {
                return this._Contract;
            }
            set
            {
                this.ReportPropertyChanging("Contract");
                this._Contract = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Contract");
            }
        }
        private global::System.Boolean _Contract;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean Deleted
        {
            get
            {
                return this._Deleted;
            }
            set
            {
                this.ReportPropertyChanging("Deleted");
                this._Deleted = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Deleted");
            }
        }
        private global::System.Boolean _Deleted;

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
                // The column is not nullable. An instance made with new rather than
                // CreateProjectant keeps DateTime.MinValue here until it is assigned.
                this.ReportPropertyChanging("LastChange");
                this._LastChange = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastChange");
            }
        }
        private global::System.DateTime _LastChange;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore stop the XML and SOAP serializers from walking into the related
        /// region. DataMember still lets DataContractSerializer carry it, and IsReference=true on
        /// the class lets that serializer handle shared or cyclic references.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("GarbeViaModel", "FK_BetaRegions_Projectants", "BetaRegion")]
        public BetaRegion BetaRegion
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetaRegion>("GarbeViaModel.FK_BetaRegions_Projectants", "BetaRegion").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetaRegion>("GarbeViaModel.FK_BetaRegions_Projectants", "BetaRegion").Value = value;
            }
        }

        /// <summary>
        /// BrowsableAttribute(false) hides the reference object from property grids, while
        /// BetaRegion stays visible.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<BetaRegion> BetaRegionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetaRegion>("GarbeViaModel.FK_BetaRegions_Projectants", "BetaRegion");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays in place. To
                // remove the relation, set BetaRegion to null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetaRegion>("GarbeViaModel.FK_BetaRegions_Projectants", "BetaRegion", value);
                }
            }
        }

        #endregion

        #region IEntity Members

        /// <summary>
        /// Id is not mapped; it is an alias of the key and goes through the ProjectantId setter.
        /// </summary>
        public Guid Id
        {
            get { return this.ProjectantId; }
            // On an attached entity a changed Id is rejected just like a changed ProjectantId.
            set { this.ProjectantId = value; }
        }

        #endregion
    }
}
