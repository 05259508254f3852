/*
 * Entity Framework entity (EntityObject) holding one localized name and unit for a product, keyed
 * by LocalizationId and linked to a Product and a LocalizationCulture. Each scalar setter wraps
 * the field write in ReportPropertyChanging and ReportPropertyChanged, so a context tracking the
 * object sees the change. The two navigation properties and their Reference companions all go
 * through the RelationshipManager under the association names in the
 * EdmRelationshipNavigationProperty attributes. The factory fills every non-nullable scalar
 * through these setters, and Id exposes the key for IEntity.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace GarbeVia.BusinessLayer.Model
{
	/// <summary>
	/// IsReference=true makes the data contract serializer keep object identity. An instance
	/// reached twice, for example through Product and back, is written once and referenced after
	/// that, rather than recursed into.
	/// </summary>
	[EdmEntityType(NamespaceName="GarbeViaModel", Name="ProductLocalization")]
	[Serializable()]
	[DataContract(IsReference=true)]
	public class ProductLocalization : EntityObject, IEntity
	{
		#region Factory Method
		
		/// <summary>
		/// Create a new ProductLocalization object.
		/// </summary>
		/// <param name="localizationId">Initial value of LocalizationId.</param>
		/// <param name="localizationCultureId">Initial value of LocalizationCultureId.</param>
		/// <param name="productId">Initial value of ProductId.</param>
		/// <param name="productName">Initial value of ProductName.</param>
		/// <param name="productUnit">Initial value of ProductUnit.</param>
		/// <param name="lastChange">Initial value of LastChange.</param>
		public static ProductLocalization CreateProductLocalization(global::System.Guid localizationId, global::System.Guid localizationCultureId, global::System.Guid productId, global::System.String productName, global::System.String productUnit, global::System.DateTime lastChange)
		{
			// Fields are set through the public setters, not directly, so string values pass the
			// same non-null check here as on any later assignment.
			ProductLocalization productLocalization = new ProductLocalization();
			productLocalization.LocalizationId = localizationId;
			productLocalization.LocalizationCultureId = localizationCultureId;
			productLocalization.ProductId = productId;
			productLocalization.ProductName = productName;
			productLocalization.ProductUnit = productUnit;
			productLocalization.LastChange = lastChange;
			return productLocalization;
		}
		#endregion
			#region Primitive Properties
			
		
		/// <summary>
		/// This is the only entity key, and Id reads and writes it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public global::System.Guid LocalizationId
		{
			get
			{
				return this._LocalizationId;
			}
			set
			{
				// Only the key setter compares before writing. Assigning the value it already
				// holds, as Id's setter may do, raises no change report at all.
				if (this._LocalizationId != value)
				{
					this.ReportPropertyChanging("LocalizationId");
					this._LocalizationId = StructuralObject.SetValidValue(value);
					this.ReportPropertyChanged("LocalizationId");
				}
			}
		}
		private global::System.Guid _LocalizationId;
		
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.Guid LocalizationCultureId
		{
			get
			{
				return this._LocalizationCultureId;
			}
			set
			{
				// This setter has no equality check, so every assignment is reported as a change,
				// even one with the same Guid.
				this.ReportPropertyChanging("LocalizationCultureId");
				this._LocalizationCultureId = StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("LocalizationCultureId");
			}
		}
		private global::System.Guid _LocalizationCultureId;
		
		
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
		public global::System.String ProductName
		{
			get
			{
				return this._ProductName;
			}
			set
			{
				this.ReportPropertyChanging("ProductName");
				// The false argument marks the value as not nullable. A null name throws a
				// ConstraintException, while an empty string is accepted.
				this._ProductName = StructuralObject.SetValidValue(value, false);
				this.ReportPropertyChanged("ProductName");
			}
		}
		private global::System.String _ProductName;
		
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public global::System.String ProductUnit
		{
			get
			{
				return this._ProductUnit;
			}
			set
			{
				this.ReportPropertyChanging("ProductUnit");
				// The same rule applies here: a null unit throws, and an empty unit is stored as
				// given.
				this._ProductUnit = StructuralObject.SetValidValue(value, false);
				this.ReportPropertyChanged("ProductUnit");
			}
		}
		private global::System.String _ProductUnit;
		
		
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
		/// XML and SOAP serialization skip this property, while the data contract serializer still
		/// includes it through DataMember.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("GarbeViaModel", "FK_ProductLocalizations_Products", "Product")]
		public Product Product
		{
			get
			{
				// This returns the Product currently held by the association's reference, or null
				// when the reference holds none.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("GarbeViaModel.FK_ProductLocalizations_Products", "Product").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("GarbeViaModel.FK_ProductLocalizations_Products", "Product").Value = value;
			}
		}
		/// <summary>
		/// This exposes the underlying EntityReference for callers that need to load it or read its
		/// key, not just the related object.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<Product> ProductReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("GarbeViaModel.FK_ProductLocalizations_Products", "Product");
			}
			set
			{
				// A null assignment is ignored and the existing reference is kept. A non-null one
				// is handed to InitializeRelatedReference, for example when a deserialized
				// reference is attached.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("GarbeViaModel.FK_ProductLocalizations_Products", "Product", value);
				}
			}
		}
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMember()]
		[EdmRelationshipNavigationProperty("GarbeViaModel", "FK_ProductLocalizations_LocalizationCultures", "LocalizationCulture")]
		public LocalizationCulture LocalizationCulture
		{
			get
			{
				// This reads through the LocalizationCultures association the same way Product
				// does. It is null when no culture is held.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductLocalizations_LocalizationCultures", "LocalizationCulture").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductLocalizations_LocalizationCultures", "LocalizationCulture").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<LocalizationCulture> LocalizationCultureReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductLocalizations_LocalizationCultures", "LocalizationCulture");
			}
			set
			{
				// As with ProductReference, null leaves the current reference in place.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LocalizationCulture>("GarbeViaModel.FK_ProductLocalizations_LocalizationCultures", "LocalizationCulture", value);
				}
			}
		}
		#endregion

        #region IEntity Members
        /// <summary>
        /// Id is an alias for LocalizationId, so setting it goes through the key setter and its
        /// unchanged-value check.
        /// </summary>
        public Guid Id
        {
            get { return this.LocalizationId; }
            set { this.LocalizationId = value; }
        }
        #endregion
    }
}
