/*
 * Defines the Company entity of the GarbeViaModel Entity Framework model. Each scalar property is
 * backed by a private field, and its setter wraps the assignment in ReportPropertyChanging and
 * ReportPropertyChanged so that the change tracking inherited from EntityObject records the edit.
 * Values pass through StructuralObject.SetValidValue, which is where the non-nullable strings are
 * checked. The Users collection has no field of its own; it is fetched from the relationship
 * manager for the CompaniesUsers association. CreateCompany fills the four required values, and Id
 * reads and writes CompanyId on behalf of IEntity.
 */
namespace GarbeVia.BusinessLayer.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="Company")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Company : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject, IEntity
    {
        #region Factory Method
        /// <summary>
        /// Create a new Company object.
        /// </summary>
        /// <param name="companyId">Initial value of the CompanyId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="lastChange">Initial value of the LastChange property.</param>
        /// <param name="deleted">Initial value of the Deleted property.</param>
        public static Company CreateCompany(global::System.Guid companyId, global::System.String name, global::System.DateTime lastChange, global::System.Boolean deleted)
        {
            // Only the non-nullable values are set here, so City, Street, BuildingNumber,
            // PostalCode, ICO, DIC, Email and Phone start out null. Each assignment goes through
            // its property setter rather than the field, so a null name is rejected here, at
            // creation, by the Name setter's SetValidValue check. Users stays empty until related
            // User objects are added or attached.
            Company company = new Company();
            company.CompanyId = companyId;
            company.Name = name;
            company.LastChange = lastChange;
            company.Deleted = deleted;
            return company;
        }
        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid CompanyId
        {
            get
            {
                return _CompanyId;
            }
            set
            {
                // The key setter is the only setter in this class that compares before writing.
                // Assigning the same Guid again raises no change notifications, and for an entity
                // already tracked by a context this avoids the key-change check that the change
                // tracker performs when the key is reported as changing.
                if (_CompanyId != value)
                {
                    // The order matters: Changing is reported while the field still holds the old
                    // value, and Changed only after the new one is stored. This lets the tracker
                    // capture the original value and then mark the property as modified. Swapping
                    // the calls or skipping one leaves the tracker out of step with the field.
                    ReportPropertyChanging("CompanyId");
                    _CompanyId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompanyId");
                }
            }
        }
        private global::System.Guid _CompanyId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Unlike CompanyId, this setter and all the others below it have no equality
                // check. Writing an identical value still reports a change, and if the entity is
                // tracked, the property can end up marked as modified.
                ReportPropertyChanging("Name");
                // The false argument tells SetValidValue that the column is not nullable, so
                // assigning null throws instead of storing it. An empty string is accepted because
                // only null is tested.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String City
        {
            get
            {
                return _City;
            }
            set
            {
                ReportPropertyChanging("City");
                // Passing true marks City as nullable, so null is stored as given. The same holds
                // for Street, BuildingNumber, PostalCode, ICO, DIC, Email and Phone, which match
                // the IsNullable=true setting in their attributes.
                _City = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("City");
            }
        }
        private global::System.String _City;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Street
        {
            get
            {
                return _Street;
            }
            set
            {
                ReportPropertyChanging("Street");
                _Street = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Street");
            }
        }
        private global::System.String _Street;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String BuildingNumber
        {
            get
            {
                return _BuildingNumber;
            }
            set
            {
                ReportPropertyChanging("BuildingNumber");
                _BuildingNumber = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BuildingNumber");
            }
        }
        private global::System.String _BuildingNumber;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PostalCode
        {
            get
            {
                return _PostalCode;
            }
            set
            {
                ReportPropertyChanging("PostalCode");
                _PostalCode = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PostalCode");
            }
        }
        private global::System.String _PostalCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ICO
        {
            get
            {
                return _ICO;
            }
            set
            {
                ReportPropertyChanging("ICO");
                _ICO = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ICO");
            }
        }
        private global::System.String _ICO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String DIC
        {
            get
            {
                return _DIC;
            }
            set
            {
                ReportPropertyChanging("DIC");
                _DIC = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DIC");
            }
        }
        private global::System.String _DIC;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private global::System.String _Email;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Phone
        {
            get
            {
                return _Phone;
            }
            set
            {
                ReportPropertyChanging("Phone");
                _Phone = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Phone");
            }
        }
        private global::System.String _Phone;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime LastChange
        {
            get
            {
                return _LastChange;
            }
            set
            {
                ReportPropertyChanging("LastChange");
                // LastChange is stored exactly as supplied. Nothing in this class stamps it when
                // other properties change, so callers must set it themselves if it is meant to
                // follow edits.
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
        public global::System.Boolean Deleted
        {
            get
            {
                return _Deleted;
            }
            set
            {
                ReportPropertyChanging("Deleted");
                // Deleted is an ordinary stored flag. Setting it does not remove the entity from a
                // context or from the Users relationship.
                _Deleted = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Deleted");
            }
        }
        private global::System.Boolean _Deleted;

        #endregion

        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "CompaniesUsers", "User")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<User> Users
        {
            // The getter asks the relationship manager each time instead of caching the result.
            // The returned collection therefore belongs to the entity's relationship state, and
            // adding or removing a User through it changes the CompaniesUsers link for this
            // company.
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User>("GarbeViaModel.CompaniesUsers", "User");
            }
            // Assigning null is silently ignored and leaves the current collection in place. A
            // non-null value is passed to InitializeRelatedCollection, which installs that
            // collection as this entity's end of CompaniesUsers; it is not a way to merge items
            // into an existing collection.
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User>("GarbeViaModel.CompaniesUsers", "User", value);
                }
            }
        }

        #endregion

        #region IEntity implementation

        /// <summary>
        /// Id has no storage of its own. Reading it returns CompanyId, and writing it goes through
        /// the CompanyId setter, so the same equality guard and change notifications apply.
        /// </summary>
        public global::System.Guid Id
        {
            get
            {
                return this.CompanyId;
            }
            set
            {
                this.CompanyId = value;
            }
        }

        #endregion

    }

    #endregion

}
