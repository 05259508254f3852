using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Model
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="ProductDisplayCategoriesLocalization")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ProductDisplayCategoriesLocalization : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ProductDisplayCategoriesLocalization object.
        /// </summary>
        /// <param name="localizationId">Initial value of the LocalizationId property.</param>
        /// <param name="displayCategoryId">Initial value of the DisplayCategoryId property.</param>
        /// <param name="cultureId">Initial value of the CultureId property.</param>
        /// <param name="categoryName">Initial value of the CategoryName property.</param>
        public static ProductDisplayCategoriesLocalization CreateProductDisplayCategoriesLocalization(global::System.Guid localizationId, global::System.Guid displayCategoryId, global::System.Guid cultureId, global::System.String categoryName)
        {
            ProductDisplayCategoriesLocalization productDisplayCategoriesLocalization = new ProductDisplayCategoriesLocalization();
            productDisplayCategoriesLocalization.LocalizationId = localizationId;
            productDisplayCategoriesLocalization.DisplayCategoryId = displayCategoryId;
            productDisplayCategoriesLocalization.CultureId = cultureId;
            productDisplayCategoriesLocalization.CategoryName = categoryName;
            return productDisplayCategoriesLocalization;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid LocalizationId
        {
            get
            {
                return _LocalizationId;
            }
            set
            {
                if (_LocalizationId != value)
                {
                    OnLocalizationIdChanging(value);
                    ReportPropertyChanging("LocalizationId");
                    _LocalizationId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LocalizationId");
                    OnLocalizationIdChanged();
                }
            }
        }
        private global::System.Guid _LocalizationId;
        partial void OnLocalizationIdChanging(global::System.Guid value);
        partial void OnLocalizationIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid DisplayCategoryId
        {
            get
            {
                return _DisplayCategoryId;
            }
            set
            {
                OnDisplayCategoryIdChanging(value);
                ReportPropertyChanging("DisplayCategoryId");
                _DisplayCategoryId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DisplayCategoryId");
                OnDisplayCategoryIdChanged();
            }
        }
        private global::System.Guid _DisplayCategoryId;
        partial void OnDisplayCategoryIdChanging(global::System.Guid value);
        partial void OnDisplayCategoryIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid CultureId
        {
            get
            {
                return _CultureId;
            }
            set
            {
                OnCultureIdChanging(value);
                ReportPropertyChanging("CultureId");
                _CultureId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CultureId");
                OnCultureIdChanged();
            }
        }
        private global::System.Guid _CultureId;
        partial void OnCultureIdChanging(global::System.Guid value);
        partial void OnCultureIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                OnCategoryNameChanging(value);
                ReportPropertyChanging("CategoryName");
                _CategoryName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CategoryName");
                OnCategoryNameChanged();
            }
        }
        private global::System.String _CategoryName;
        partial void OnCategoryNameChanging(global::System.String value);
        partial void OnCategoryNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastChange
        {
            get
            {
                return _LastChange;
            }
            set
            {
                OnLastChangeChanging(value);
                ReportPropertyChanging("LastChange");
                _LastChange = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastChange");
                OnLastChangeChanged();
            }
        }
        private Nullable<global::System.DateTime> _LastChange;
        partial void OnLastChangeChanging(Nullable<global::System.DateTime> value);
        partial void OnLastChangeChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_ProductDisplayCategoriesLocalizations_ProductDisplayCategories", "ProductDisplayCategory")]
        public ProductDisplayCategory ProductDisplayCategory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductDisplayCategory>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_ProductDisplayCategories", "ProductDisplayCategory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductDisplayCategory>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_ProductDisplayCategories", "ProductDisplayCategory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ProductDisplayCategory> ProductDisplayCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductDisplayCategory>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_ProductDisplayCategories", "ProductDisplayCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductDisplayCategory>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_ProductDisplayCategories", "ProductDisplayCategory", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_ProductDisplayCategoriesLocalizations_LocalizationCultures", "LocalizationCulture")]
        public LocalizationCulture LocalizationCulture
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_LocalizationCultures", "LocalizationCulture").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_LocalizationCultures", "LocalizationCulture").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LocalizationCulture> LocalizationCultureReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_LocalizationCultures", "LocalizationCulture");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_LocalizationCultures", "LocalizationCulture", value);
                }
            }
        }
        #endregion
    }

    #endregion

}
