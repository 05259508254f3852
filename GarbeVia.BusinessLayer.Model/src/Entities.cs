/*
 * Defines entity classes for Entity Framework's EntityObject model: product families contain
 * categories, categories carry display categories, and display categories link to localizations
 * and prices, alongside a per-culture localization of a product branch. Each scalar setter follows
 * one sequence: an optional partial hook, a change report to the tracker, a validated field write,
 * a changed report, then a second hook. Navigation properties hold no fields of their own. They
 * ask the relationship manager for the related end by association and role name, so both sides of
 * a link read the same relationship. Static factory methods build instances through these same
 * setters.
 */
using System;

namespace GarbeVia.BusinessLayer.Model
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="ProductBranchLocalization")]
	[global::System.Serializable()]
	public partial class ProductBranchLocalization : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject, IEntity
	{
		#region Factory Method
		
		/// <summary>
		/// Erstellt ein neues ProductBranchLocalization-Objekt.
		/// </summary>
		/// <param name="localizationId">Anfänglicher Wert von "LocalizationId".</param>
		/// <param name="productBranchId">Anfänglicher Wert von "ProductBranchId".</param>
		/// <param name="localizationCultureId">Anfänglicher Wert von "LocalizationCultureId".</param>
		/// <param name="productBranchName">Anfänglicher Wert von "ProductBranchName".</param>
		/// <param name="lastChange">Anfänglicher Wert von "LastChange".</param>
		public static ProductBranchLocalization CreateProductBranchLocalization(global::System.Guid localizationId, global::System.Guid productBranchId, global::System.Guid localizationCultureId, global::System.String productBranchName, global::System.DateTime lastChange)
		{
			// Builds the entity through its public setters rather than the backing fields, so each
			// assignment gets the same change reporting and null validation as a later edit. A
			// null productBranchName therefore throws here just as it would on ProductBranchName.
			// LastChange is a required argument because in this class it is a non-nullable
			// DateTime, unlike the other entities in this file.
			ProductBranchLocalization productBranchLocalization = new ProductBranchLocalization();
			productBranchLocalization.LocalizationId = localizationId;
			productBranchLocalization.ProductBranchId = productBranchId;
			productBranchLocalization.LocalizationCultureId = localizationCultureId;
			productBranchLocalization.ProductBranchName = productBranchName;
			productBranchLocalization.LastChange = lastChange;
			return productBranchLocalization;
		}

		#endregion

		#region Primitive Properties
		
		/// <summary>
		/// Gets or sets the 'LocalizationId' property's value.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]		public global::System.Guid LocalizationId
		{
			get
			{
				return _LocalizationId;
			}
			set
			{
				// Key setters compare before writing. Assigning the value already held returns
				// without any notification, so re-setting the same key does nothing. A real change
				// still goes through ReportPropertyChanging, where Entity Framework can refuse to
				// alter the key of an entity it already tracks.
				if (_LocalizationId != value)
				{
					// The On...Changing and On...Changed members are partial methods. If no other
					// part of this partial class gives them a body, C# removes these calls along
					// with their argument evaluation, so they cost nothing until implemented.
					OnLocalizationIdChanging(value);
					// ReportPropertyChanging has to run before the field write so the change
					// tracker can still read the original value. Moving it after the assignment
					// would record the new value as the original.
					ReportPropertyChanging("LocalizationId");
					// For a Guid, SetValidValue returns the value unchanged, so this line keeps
					// the setter in the same shape as the string and nullable setters.
					_LocalizationId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
					// Called after the write, this marks the property as modified for the tracker
					// and raises PropertyChanged for bound listeners.
					ReportPropertyChanged("LocalizationId");
					OnLocalizationIdChanged();
				}
			}
		}
		/// <summary>
		/// The backing field is written only by the setter above. A direct write elsewhere in the
		/// class would skip change tracking and the partial hooks.
		/// </summary>
		private global::System.Guid _LocalizationId;
		partial void OnLocalizationIdChanging(global::System.Guid value);
		partial void OnLocalizationIdChanged();
        
		/// <summary>
		/// Gets or sets the 'ProductBranchId' property's value.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]		public global::System.Guid ProductBranchId
		{
			get
			{
				return _ProductBranchId;
			}
			set
			{
				// Non-key setters have no equality check. Every assignment reports a change, even
				// when the new value equals the old one, so writing the same value back can still
				// leave the property marked as modified.
				OnProductBranchIdChanging(value);
				ReportPropertyChanging("ProductBranchId");
				_ProductBranchId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ProductBranchId");
				OnProductBranchIdChanged();
			}
		}
		private global::System.Guid _ProductBranchId;
		partial void OnProductBranchIdChanging(global::System.Guid value);
		partial void OnProductBranchIdChanged();
        
		/// <summary>
		/// Gets or sets the 'LocalizationCultureId' property's value.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]		public global::System.Guid LocalizationCultureId
		{
			get
			{
				return _LocalizationCultureId;
			}
			set
			{
				// This scalar stores the culture's id. The LocalizationCulture navigation property
				// below reaches the culture entity itself through the relationship manager rather
				// than through this field.
				OnLocalizationCultureIdChanging(value);
				ReportPropertyChanging("LocalizationCultureId");
				_LocalizationCultureId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("LocalizationCultureId");
				OnLocalizationCultureIdChanged();
			}
		}
		private global::System.Guid _LocalizationCultureId;
		partial void OnLocalizationCultureIdChanging(global::System.Guid value);
		partial void OnLocalizationCultureIdChanged();
        
		/// <summary>
		/// Gets or sets the 'ProductBranchName' property's value.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]		public global::System.String ProductBranchName
		{
			get
			{
				return _ProductBranchName;
			}
			set
			{
				OnProductBranchNameChanging(value);
				ReportPropertyChanging("ProductBranchName");
				// Passing false as the isNullable flag makes SetValidValue throw a
				// ConstraintException when value is null, which matches IsNullable=false on the
				// property's attribute.
				_ProductBranchName = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("ProductBranchName");
				OnProductBranchNameChanged();
			}
		}
		private global::System.String _ProductBranchName;
		partial void OnProductBranchNameChanging(global::System.String value);
		partial void OnProductBranchNameChanged();
        
		/// <summary>
		/// Gets or sets the 'LastChange' property's value.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]		public global::System.DateTime LastChange
		{
			get
			{
				return _LastChange;
			}
			set
			{
				OnLastChangeChanging(value);
				ReportPropertyChanging("LastChange");
				// Here LastChange is a plain DateTime, so it can never hold null. Every other
				// entity in this file declares LastChange as Nullable<DateTime> and does not
				// require it in its factory.
				_LastChange = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("LastChange");
				OnLastChangeChanged();
			}
		}
		private global::System.DateTime _LastChange;
		partial void OnLastChangeChanging(global::System.DateTime value);
		partial void OnLastChangeChanged();

		#endregion

		#region Navigation Properties
		
		/// <summary>
		/// Keine Metadaten-Dokumentation verfügbar.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_ProductBranchLocalizations_ProductBranches", "ProductBranch")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.SoapIgnore()]
		[global::System.Xml.Serialization.XmlIgnore()]
		public ProductBranch ProductBranch
		{
			get
			{
				// Reads the ProductBranch end of the association. Value yields null when no branch
				// is attached to or loaded for this localization.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductBranch>("GarbeViaModel.FK_ProductBranchLocalizations_ProductBranches", "ProductBranch").Value;
			}
			// Assigning through Value replaces the related branch. Assigning null removes the
			// relationship and leaves the branch entity itself in place.
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductBranch>("GarbeViaModel.FK_ProductBranchLocalizations_ProductBranches", "ProductBranch").Value = value;
			}
		}

		/// <summary>
		/// Keine Metadaten-Dokumentation verfügbar.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ProductBranch> ProductBranchReference
		{
			get
			{
				// Returns the EntityReference itself. Callers use it for what the plain
				// ProductBranch property does not expose, such as Load, IsLoaded or EntityKey.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductBranch>("GarbeViaModel.FK_ProductBranchLocalizations_ProductBranches", "ProductBranch");
			}
			set
			{
				// The setter lets data-contract deserialization write this DataMember. A null
				// value is ignored so the reference the relationship manager already holds is
				// kept. A non-null one is adopted through InitializeRelatedReference.
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductBranch>("GarbeViaModel.FK_ProductBranchLocalizations_ProductBranches", "ProductBranch", value);
				}
			}
		}
		
		/// <summary>
		/// Keine Metadaten-Dokumentation verfügbar.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_ProductBranchLocalizations_LocalizationCultures", "LocalizationCulture")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.SoapIgnore()]
		[global::System.Xml.Serialization.XmlIgnore()]
		public LocalizationCulture LocalizationCulture
		{
			get
			{
				// The relationship and role names in these strings must match the GarbeViaModel
				// metadata exactly. A mismatch only shows up at run time, when the lookup fails.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductBranchLocalizations_LocalizationCultures", "LocalizationCulture").Value;
			}
			// Same replace-or-clear behavior as the ProductBranch setter, applied to the culture
			// end.
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductBranchLocalizations_LocalizationCultures", "LocalizationCulture").Value = value;
			}
		}

		/// <summary>
		/// Keine Metadaten-Dokumentation verfügbar.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<LocalizationCulture> LocalizationCultureReference
		{
			get
			{
				// After a Load on the returned reference, the LocalizationCulture property yields
				// the loaded culture, because both go through the same association and role names.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductBranchLocalizations_LocalizationCultures", "LocalizationCulture");
			}
			set
			{
				// Null is skipped for the same reason as in ProductBranchReference.
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductBranchLocalizations_LocalizationCultures", "LocalizationCulture", value);
				}
			}
		}

		#endregion

        #region Utility

        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public Guid Id
        {
            get
            {
                // Id is an alias for LocalizationId: reads return the key directly.
                return LocalizationId;
            }
            set
            {
                // Writing Id changes the entity key itself, not a separate column, because Id has
                // no backing field or EDM mapping of its own. It therefore inherits the key
                // setter's skip-when-equal guard and the tracker's rules on key changes.
                LocalizationId = value;
            }
        }

        #endregion
    }
	
	/// <summary>
    /// No Metadata Documentation available
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="ProductCategory")]
	[global::System.Serializable()]
	public partial class ProductCategory : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new ProductCategory object.
		/// </summary>
		/// <param name="productCategoryId">Initial value of the ProductCategoryId property.</param>
		/// <param name="productFamilyId">Initial value of the ProductFamilyId property.</param>
		/// <param name="name">Initial value of the Name property.</param>
		public static ProductCategory CreateProductCategory(global::System.Guid productCategoryId, global::System.Guid productFamilyId, global::System.String name)
		{
			// Sets only the three non-nullable properties. LastChange is left null because it is
			// Nullable<DateTime> in this class. A null name throws here through the Name setter's
			// validation.
			ProductCategory productCategory = new ProductCategory();
			productCategory.ProductCategoryId = productCategoryId;
			productCategory.ProductFamilyId = productFamilyId;
			productCategory.Name = name;
			return productCategory;
		}

		#endregion

		#region Primitive Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ProductCategoryId
		{
			get
			{
				return _ProductCategoryId;
			}
			set
			{
				// Same skip-when-equal guard as on the other key properties in this file.
				if (_ProductCategoryId != value)
				{
					OnProductCategoryIdChanging(value);
					ReportPropertyChanging("ProductCategoryId");
					_ProductCategoryId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ProductCategoryId");
					OnProductCategoryIdChanged();
				}
			}
		}
		private global::System.Guid _ProductCategoryId;
		partial void OnProductCategoryIdChanging(global::System.Guid value);
		partial void OnProductCategoryIdChanged();
        
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ProductFamilyId
		{
			get
			{
				return _ProductFamilyId;
			}
			set
			{
				// Holds the owning family's id. The ProductFamily navigation property below
				// resolves the family entity through the ProductFamilies_ProductCategories
				// association instead of reading this field.
				OnProductFamilyIdChanging(value);
				ReportPropertyChanging("ProductFamilyId");
				_ProductFamilyId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ProductFamilyId");
				OnProductFamilyIdChanged();
			}
		}
		private global::System.Guid _ProductFamilyId;
		partial void OnProductFamilyIdChanging(global::System.Guid value);
		partial void OnProductFamilyIdChanged();
        
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				OnNameChanging(value);
				ReportPropertyChanging("Name");
				// Null is rejected here as it is for ProductBranchName.
				_Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Name");
				OnNameChanged();
			}
		}
		private global::System.String _Name;
		partial void OnNameChanging(global::System.String value);
		partial void OnNameChanged();
        
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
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
				// The nullable overload of SetValidValue accepts null, so LastChange can be
				// cleared, and clearing it is reported like any other change.
				_LastChange = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::System.Xml.Serialization.SoapIgnore()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_ProductDisplayCategories_ProductCategories", "ProductDisplayCategory")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ProductDisplayCategory> ProductDisplayCategories
		{
			get
			{
				// Returns the live EntityCollection of display categories linked to this category.
				// Adding or removing items changes the relationship, not a detached local list.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductDisplayCategory>("GarbeViaModel.FK_ProductDisplayCategories_ProductCategories", "ProductDisplayCategory");
			}
			set
			{
				// As with the reference setters, null is ignored and a non-null collection is
				// handed to InitializeRelatedCollection, which deserialization relies on when it
				// rebuilds the object graph.
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductDisplayCategory>("GarbeViaModel.FK_ProductDisplayCategories_ProductCategories", "ProductDisplayCategory", value);
				}
			}
		}
		
		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "ProductFamilies_ProductCategories", "ProductFamily")]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.SoapIgnore()]
		[global::System.Xml.Serialization.XmlIgnore()]
		public ProductFamily ProductFamily
		{
			get
			{
				// This is the single-valued end of ProductFamily.ProductCategories. Both use the
				// ProductFamilies_ProductCategories association, so a link made from either side
				// shows up on the other.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductFamily>("GarbeViaModel.ProductFamilies_ProductCategories", "ProductFamily").Value;
			}
			// Assigning another family moves this category to it; assigning null detaches it from
			// any family.
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductFamily>("GarbeViaModel.ProductFamilies_ProductCategories", "ProductFamily").Value = value;
			}
		}

		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ProductFamily> ProductFamilyReference
		{
			get
			{
				// Returns the reference behind ProductFamily, for loading the family or reading
				// its key without materialising it.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductFamily>("GarbeViaModel.ProductFamilies_ProductCategories", "ProductFamily");
			}
			set
			{
				// Null is skipped; a non-null reference is adopted as in the other Reference
				// setters.
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductFamily>("GarbeViaModel.ProductFamilies_ProductCategories", "ProductFamily", value);
				}
			}
		}

		#endregion
    }
	
	/// <summary>
    /// No Metadata Documentation available.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="ProductDisplayCategory")]
	[global::System.Serializable()]
	public partial class ProductDisplayCategory : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		/// <param name="displayCategoryId">Initial value of the DisplayCategoryId property.</param>
		/// <param name="productCategoryId">Initial value of the ProductCategoryId property.</param>
		/// <param name="categoryColorHexString">Initial value of the CategoryColorHexString property.</param>
		public static ProductDisplayCategory CreateProductDisplayCategory(global::System.Guid displayCategoryId, global::System.Guid productCategoryId, global::System.String categoryColorHexString)
		{
			// Sets the key, the owning category id and the colour string. CategoryColorHexString
			// must be non-null because its setter validates with isNullable false, while
			// LastChange stays null.
			ProductDisplayCategory productDisplayCategory = new ProductDisplayCategory();
			productDisplayCategory.DisplayCategoryId = displayCategoryId;
			productDisplayCategory.ProductCategoryId = productCategoryId;
			productDisplayCategory.CategoryColorHexString = categoryColorHexString;
			return productDisplayCategory;
		}

		#endregion

		#region Primitive Properties
		
		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid DisplayCategoryId
		{
			get
			{
				return _DisplayCategoryId;
			}
			set
			{
				// Same skip-when-equal guard as on the other key properties.
				if (_DisplayCategoryId != value)
				{
					OnDisplayCategoryIdChanging(value);
					ReportPropertyChanging("DisplayCategoryId");
					_DisplayCategoryId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("DisplayCategoryId");
					OnDisplayCategoryIdChanged();
				}
			}
		}
		private global::System.Guid _DisplayCategoryId;
		partial void OnDisplayCategoryIdChanging(global::System.Guid value);
		partial void OnDisplayCategoryIdChanged();
        
		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ProductCategoryId
		{
			get
			{
				return _ProductCategoryId;
			}
			set
			{
				// Links to the owning category. The ProductCategory navigation property below uses
				// FK_ProductDisplayCategories_ProductCategories, the same association
				// ProductCategory.ProductDisplayCategories reads from the other side.
				OnProductCategoryIdChanging(value);
				ReportPropertyChanging("ProductCategoryId");
				_ProductCategoryId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ProductCategoryId");
				OnProductCategoryIdChanged();
			}
		}
		private global::System.Guid _ProductCategoryId;
		partial void OnProductCategoryIdChanging(global::System.Guid value);
		partial void OnProductCategoryIdChanged();
        
		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String CategoryColorHexString
		{
			get
			{
				return _CategoryColorHexString;
			}
			set
			{
				OnCategoryColorHexStringChanging(value);
				ReportPropertyChanging("CategoryColorHexString");
				// Only null is rejected; the setter does not check the format of the colour text.
				_CategoryColorHexString = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("CategoryColorHexString");
				OnCategoryColorHexStringChanged();
			}
		}
		private global::System.String _CategoryColorHexString;
		partial void OnCategoryColorHexStringChanging(global::System.String value);
		partial void OnCategoryColorHexStringChanged();
        
		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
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
				// Null is accepted here, as for the other nullable LastChange properties.
				_LastChange = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_ProductDisplayCategories_ProductCategories", "ProductCategory")]
		[global::System.Xml.Serialization.SoapIgnore()]
		public ProductCategory ProductCategory
		{
			get
			{
				// Returns the owning category through the same association as
				// ProductCategoryReference below, or null when none is attached or loaded.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductCategory>("GarbeViaModel.FK_ProductDisplayCategories_ProductCategories", "ProductCategory").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductCategory>("GarbeViaModel.FK_ProductDisplayCategories_ProductCategories", "ProductCategory").Value = value;
			}
		}

		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ProductCategory> ProductCategoryReference
		{
			get
			{
				// Exposes the reference for Load or EntityKey access without going through the
				// ProductCategory property.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ProductCategory>("GarbeViaModel.FK_ProductDisplayCategories_ProductCategories", "ProductCategory");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ProductCategory>("GarbeViaModel.FK_ProductDisplayCategories_ProductCategories", "ProductCategory", value);
				}
			}
		}

		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_ProductDisplayCategoriesLocalizations_ProductDisplayCategories", "ProductDisplayCategoriesLocalization")]
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::System.Xml.Serialization.SoapIgnore()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ProductDisplayCategoriesLocalization> ProductDisplayCategoriesLocalizations
		{
			get
			{
				// Returns the collection of localizations for this display category. Membership is
				// kept by the relationship manager under
				// FK_ProductDisplayCategoriesLocalizations_ProductDisplayCategories.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductDisplayCategoriesLocalization>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_ProductDisplayCategories", "ProductDisplayCategoriesLocalization");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductDisplayCategoriesLocalization>("GarbeViaModel.FK_ProductDisplayCategoriesLocalizations_ProductDisplayCategories", "ProductDisplayCategoriesLocalization", value);
				}
			}
		}
		
		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.SoapIgnore()]
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "ProductDisplayCategories_Prices", "Price")]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Price> Prices
		{
			get
			{
				// Prices is linked through ProductDisplayCategories_Prices. Like every navigation
				// property here, it is left out of XML and SOAP serialization but kept for
				// data-contract serialization. IsReference=true on the class lets that cyclic
				// graph write each object once and refer back to it.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Price>("GarbeViaModel.ProductDisplayCategories_Prices", "Price");
			}
			set
			{
				// Null is ignored; a non-null collection is adopted through
				// InitializeRelatedCollection.
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Price>("GarbeViaModel.ProductDisplayCategories_Prices", "Price", value);
				}
			}
		}

		#endregion
    }
	
	/// <summary>
    /// No Metadata Documentation available.
	/// </summary>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="ProductFamily")]
	[global::System.Serializable()]
	public partial class ProductFamily : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		/// <param name="productFamilyId">Initial value of the ProductFamilyId property.</param>
		/// <param name="name">Initial value of the Name property.</param>
		public static ProductFamily CreateProductFamily(global::System.Guid productFamilyId, global::System.String name)
		{
			// Needs only the key and a non-null name. Categories are attached afterwards through
			// ProductCategories, and LastChange starts out null.
			ProductFamily productFamily = new ProductFamily();
			productFamily.ProductFamilyId = productFamilyId;
			productFamily.Name = name;
			return productFamily;
		}

		#endregion

		#region Primitive Properties
		
		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Guid ProductFamilyId
		{
			get
			{
				return _ProductFamilyId;
			}
			set
			{
				// Same skip-when-equal guard as on the other key properties.
				if (_ProductFamilyId != value)
				{
					OnProductFamilyIdChanging(value);
					ReportPropertyChanging("ProductFamilyId");
					_ProductFamilyId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ProductFamilyId");
					OnProductFamilyIdChanged();
				}
			}
		}
		private global::System.Guid _ProductFamilyId;
		partial void OnProductFamilyIdChanging(global::System.Guid value);
		partial void OnProductFamilyIdChanged();
        
		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				OnNameChanging(value);
				ReportPropertyChanging("Name");
				// Null is rejected by SetValidValue with isNullable false.
				_Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Name");
				OnNameChanged();
			}
		}
		private global::System.String _Name;
		partial void OnNameChanging(global::System.String value);
		partial void OnNameChanged();
        
		/// <summary>
        /// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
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
				_LastChange = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
		[global::System.Xml.Serialization.XmlIgnore()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Xml.Serialization.SoapIgnore()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "ProductFamilies_ProductCategories", "ProductCategory")]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<ProductCategory> ProductCategories
		{
			get
			{
				// A family holds many categories. Adding a ProductCategory here links it to this
				// family, and that category's ProductFamily property then returns this family,
				// because both use the ProductFamilies_ProductCategories association.
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProductCategory>("GarbeViaModel.ProductFamilies_ProductCategories", "ProductCategory");
			}
			set
			{
				// Null is ignored, as in the other collection setters, so deserialization cannot
				// clear the relationship manager's existing collection.
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProductCategory>("GarbeViaModel.ProductFamilies_ProductCategories", "ProductCategory", value);
				}
			}
		}

		#endregion
    }

    #endregion
    
}
