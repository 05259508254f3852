#pragma warning disable 1591

namespace GarbeVia.BusinessLayer.Model {
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for BetaCountryLocalization in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="BetaCountryLocalization")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class BetaCountryLocalization : EntityObject {
        /// <summary>
        /// Create a new BetaCountryLocalization object.
        /// </summary>
        /// <param name="betaCountryLocalizationId">Initial value of the BetaCountryLocalizationId property.</param>
        /// <param name="betaCountryId">Initial value of the BetaCountryId property.</param>
        /// <param name="localizationCultureId">Initial value of the LocalizationCultureId property.</param>
        /// <param name="betaCountryName">Initial value of the BetaCountryName property.</param>
        /// <param name="betaCountryShortName">Initial value of the BetaCountryShortName property.</param>
        /// <param name="lastChange">Initial value of the LastChange property.</param>
        public static BetaCountryLocalization CreateBetaCountryLocalization(global::System.Guid betaCountryLocalizationId, global::System.Guid betaCountryId, global::System.Guid localizationCultureId, global::System.String betaCountryName, global::System.String betaCountryShortName, global::System.DateTime lastChange) {
            BetaCountryLocalization betaCountryLocalization = new BetaCountryLocalization();
            betaCountryLocalization.BetaCountryLocalizationId = betaCountryLocalizationId;
            betaCountryLocalization.BetaCountryId = betaCountryId;
            betaCountryLocalization.LocalizationCultureId = localizationCultureId;
            betaCountryLocalization.BetaCountryName = betaCountryName;
            betaCountryLocalization.BetaCountryShortName = betaCountryShortName;
            betaCountryLocalization.LastChange = lastChange;
            return betaCountryLocalization;
        }
        /// <summary>
        /// There are no comments for Property BetaCountryLocalizationId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid BetaCountryLocalizationId {
            get {
                return _BetaCountryLocalizationId;
            }
            set {
                if ((_BetaCountryLocalizationId != value)) {
                    BetaCountryLocalizationIdChanging(value);
                    ReportPropertyChanging("BetaCountryLocalizationId");
                    _BetaCountryLocalizationId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BetaCountryLocalizationId");
                    BetaCountryLocalizationIdChanged();
                }
            }
        }
        private global::System.Guid _BetaCountryLocalizationId;
        partial void BetaCountryLocalizationIdChanging(global::System.Guid value);
        partial void BetaCountryLocalizationIdChanged();
        /// <summary>
        /// There are no comments for Property BetaCountryId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid BetaCountryId {
            get {
                return _BetaCountryId;
            }
            set {
                BetaCountryIdChanging(value);
                ReportPropertyChanging("BetaCountryId");
                _BetaCountryId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BetaCountryId");
                BetaCountryIdChanged();
            }
        }
        private global::System.Guid _BetaCountryId;
        partial void BetaCountryIdChanging(global::System.Guid value);
        partial void BetaCountryIdChanged();
        /// <summary>
        /// There are no comments for Property LocalizationCultureId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid LocalizationCultureId {
            get {
                return _LocalizationCultureId;
            }
            set {
                LocalizationCultureIdChanging(value);
                ReportPropertyChanging("LocalizationCultureId");
                _LocalizationCultureId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocalizationCultureId");
                LocalizationCultureIdChanged();
            }
        }
        private global::System.Guid _LocalizationCultureId;
        partial void LocalizationCultureIdChanging(global::System.Guid value);
        partial void LocalizationCultureIdChanged();
        /// <summary>
        /// There are no comments for Property BetaCountryName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String BetaCountryName {
            get {
                return _BetaCountryName;
            }
            set {
                BetaCountryNameChanging(value);
                ReportPropertyChanging("BetaCountryName");
                _BetaCountryName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BetaCountryName");
                BetaCountryNameChanged();
            }
        }
        private global::System.String _BetaCountryName;
        partial void BetaCountryNameChanging(global::System.String value);
        partial void BetaCountryNameChanged();
        /// <summary>
        /// There are no comments for Property BetaCountryShortName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String BetaCountryShortName {
            get {
                return _BetaCountryShortName;
            }
            set {
                BetaCountryShortNameChanging(value);
                ReportPropertyChanging("BetaCountryShortName");
                _BetaCountryShortName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BetaCountryShortName");
                BetaCountryShortNameChanged();
            }
        }
        private global::System.String _BetaCountryShortName;
        partial void BetaCountryShortNameChanging(global::System.String value);
        partial void BetaCountryShortNameChanged();
        /// <summary>
        /// There are no comments for Property LastChange in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastChange {
            get {
                return _LastChange;
            }
            set {
                LastChangeChanging(value);
                ReportPropertyChanging("LastChange");
                _LastChange = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastChange");
                LastChangeChanged();
            }
        }
        private global::System.DateTime _LastChange;
        partial void LastChangeChanging(global::System.DateTime value);
        partial void LastChangeChanged();

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for BetaCountry in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaCountryLocalizations_BetaCountries", "BetaCountry")]
        public BetaCountry BetaCountry {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetaCountry>("GarbeViaModel.FK_BetaCountryLocalizations_BetaCountries", "BetaCountry").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetaCountry>("GarbeViaModel.FK_BetaCountryLocalizations_BetaCountries", "BetaCountry").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for BetaCountry in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetaCountry> BetaCountryReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetaCountry>("GarbeViaModel.FK_BetaCountryLocalizations_BetaCountries", "BetaCountry");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetaCountry>("GarbeViaModel.FK_BetaCountryLocalizations_BetaCountries", "BetaCountry", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for LocalizationCulture in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_BetaCountryLocalizations_LocalizationCultures", "LocalizationCulture")]
        public LocalizationCulture LocalizationCulture {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_BetaCountryLocalizations_LocalizationCultures", "LocalizationCulture").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_BetaCountryLocalizations_LocalizationCultures", "LocalizationCulture").Value = value;
            }
        }
    
        /// <summary>
        /// There are no comments for LocalizationCulture in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LocalizationCulture> LocalizationCultureReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_BetaCountryLocalizations_LocalizationCultures", "LocalizationCulture");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LocalizationCulture>("GarbeViaModel.FK_BetaCountryLocalizations_LocalizationCultures", "LocalizationCulture", value);
                }
            }
        }

        #endregion
    }
}
#pragma warning restore 1591
