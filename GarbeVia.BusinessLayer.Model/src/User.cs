using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Model
{
    /// <summary>
    /// Entity for the local copy of a server account; UserId is the key and CompanyId the
    /// foreign key to the user's company.
    /// </summary>
    [EdmEntityType(NamespaceName="GarbeViaModel", Name="User")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public partial class User : EntityObject, IEntity
    {
        #region Factory Method

        /// <summary>
        /// Create a new User object.
        /// </summary>
        /// <param name="userId">Initial value of UserId.</param>
        /// <param name="companyId">Initial value of CompanyId.</param>
        /// <param name="userName">Initial value of UserName.</param>
        /// <param name="userPassword">Initial value of UserPassword.</param>
        /// <param name="isBetaUser">Initial value of IsBetaUser.</param>
        /// <param name="isCompanyAdmin">Initial value of IsCompanyAdmin.</param>
        /// <param name="deleted">Initial value of Deleted.</param>
        /// <param name="lastChange">Initial value of LastChange.</param>
        public static User CreateUser(global::System.Guid userId, global::System.Guid companyId, global::System.String userName, global::System.Byte[] userPassword, global::System.Boolean isBetaUser, global::System.Boolean isCompanyAdmin, global::System.Boolean deleted, global::System.DateTime lastChange)
        {
            // Only the non-nullable properties are set, so Name, Surname, Email and PhoneNumber
            // stay null. A null userName or userPassword throws from its setter.
            User user = new User();
            user.UserId = userId;
            user.CompanyId = companyId;
            user.UserName = userName;
            user.UserPassword = userPassword;
            user.IsBetaUser = isBetaUser;
            user.IsCompanyAdmin = isCompanyAdmin;
            user.Deleted = deleted;
            user.LastChange = lastChange;
            return user;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Guid UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                // Re-assigning the current key does nothing and raises no notifications. A
                // different key on a user attached as Unchanged or Modified is rejected by Entity
                // Framework, so assign it before the entity is attached.
                if (this._UserId != value)
                {
                    this.ReportPropertyChanging("UserId");
                    this._UserId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("UserId");
                }
            }
        }
        private global::System.Guid _UserId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Guid CompanyId
        {
            get
            {
                return this._CompanyId;
            }
            set
            {
                // Non-key setters have no equality guard, so assigning the current value still
                // raises both change notifications.
                this.ReportPropertyChanging("CompanyId");
                this._CompanyId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CompanyId");
            }
        }
        private global::System.Guid _CompanyId;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                this.ReportPropertyChanging("UserName");
                // With false, a null UserName throws ConstraintException here, after
                // ReportPropertyChanging has run and without ReportPropertyChanged. The field
                // keeps its old value.
                this._UserName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UserName");
            }
        }
        private global::System.String _UserName;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Byte[] UserPassword
        {
            get
            {
                // GetValidValue hands out a copy of the stored array, so changing the returned
                // bytes neither changes the entity nor gets tracked. Assign a whole new array to
                // change the value.
                return StructuralObject.GetValidValue(this._UserPassword);
            }
            set
            {
                this.ReportPropertyChanging("UserPassword");
                // With false, a null array throws ConstraintException, so CreateUser also fails on
                // a null userPassword.
                this._UserPassword = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UserPassword");
            }
        }
        private global::System.Byte[] _UserPassword;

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
        public global::System.String Surname
        {
            get
            {
                return this._Surname;
            }
            set
            {
                this.ReportPropertyChanging("Surname");
                this._Surname = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Surname");
            }
        }
        private global::System.String _Surname;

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

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsBetaUser
        {
            get
            {
                return this._IsBetaUser;
            }
            set
            {
                this.ReportPropertyChanging("IsBetaUser");
                this._IsBetaUser = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsBetaUser");
            }
        }
        private global::System.Boolean _IsBetaUser;

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsCompanyAdmin
        {
            get
            {
                return this._IsCompanyAdmin;
            }
            set
            {
                this.ReportPropertyChanging("IsCompanyAdmin");
                this._IsCompanyAdmin = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsCompanyAdmin");
            }
        }
        private global::System.Boolean _IsCompanyAdmin;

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
                this.ReportPropertyChanging("LastChange");
                this._LastChange = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastChange");
            }
        }
        private global::System.DateTime _LastChange;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers out of the related company.
        /// DataMember still lets DataContractSerializer include it, and IsReference=true on the
        /// class handles shared or cyclic references.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("GarbeViaModel", "CompaniesUsers", "Company")]
        public Company Company
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("GarbeViaModel.CompaniesUsers", "Company").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("GarbeViaModel.CompaniesUsers", "Company").Value = value;
            }
        }

        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Company> CompanyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Company>("GarbeViaModel.CompaniesUsers", "Company");
            }
            set
            {
                // A null assignment is ignored and the current reference is kept. Set Company to
                // null to remove the relation.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Company>("GarbeViaModel.CompaniesUsers", "Company", value);
                }
            }
        }

        #endregion

        #region IEntity Members

        /// <summary>
        /// Id is not mapped; it is an alias of the key and goes through the UserId setter.
        /// </summary>
        public Guid Id
        {
            get { return this.UserId; }
            // Assigning a different Id on an attached user is a key change and fails exactly as a
            // changed UserId does.
            set { this.UserId = value; }
        }

        #endregion

        #region Session

        /// <summary>
        /// Set by the login for the running session only; it is not mapped.
        /// </summary>
        public bool IsAuthenticated
        {
            get { return this._IsAuthenticated; }
            set { this._IsAuthenticated = value; }
        }
        /// <summary>
        /// This is a plain field with no EdmScalarProperty or DataMember, so it is never persisted
        /// and DataContractSerializer skips it. Its setter reports no change, so setting it never
        /// marks the entity modified. It is not marked NonSerialized, so binary serialization of
        /// this [Serializable] type still includes it.
        /// </summary>
        private bool _IsAuthenticated;

        #endregion
    }
}
