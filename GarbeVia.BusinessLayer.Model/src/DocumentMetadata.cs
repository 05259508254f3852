/*
 * Defines the DocumentMetadata entity: a name, an optional Length, the Guid of the Document it
 * belongs to, and a Deleted flag. Setters report each change to the change tracking inherited from
 * EntityObject and pass values through StructuralObject.SetValidValue. The
 * FK_Documents_DocumentMetadata association is reached in two ways, as the Document object itself
 * and as its EntityReference, and both read the same reference from the relationship manager. Id
 * maps to DocumentMetadataId for IEntity.
 */
namespace GarbeVia.BusinessLayer.Model
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="DocumentMetadata")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class DocumentMetadata : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject, IEntity
    {
        #region Factory Method
        /// <summary>
        /// Create a new DocumentMetadata object.
        /// </summary>
        /// <param name="documentMetadataId">Initial value of the DocumentMetadataId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="documentId">Initial value of the DocumentId property.</param>
        /// <param name="lastChange">Initial value of the LastChange property.</param>
        /// <param name="deleted">Initial value of the Deleted property.</param>
        public static DocumentMetadata CreateDocumentMetadata(global::System.Guid documentMetadataId, global::System.String name, global::System.Guid documentId, global::System.DateTime lastChange, global::System.Boolean deleted)
        {
            // Only the required values are set, so Length starts as null. Name goes through its
            // setter, so a null name throws here. The Document navigation is not filled in; only
            // the DocumentId Guid is set.
            DocumentMetadata documentMetadata = new DocumentMetadata();
            documentMetadata.DocumentMetadataId = documentMetadataId;
            documentMetadata.Name = name;
            documentMetadata.DocumentId = documentId;
            documentMetadata.LastChange = lastChange;
            documentMetadata.Deleted = deleted;
            return documentMetadata;
        }
        #endregion

        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid DocumentMetadataId
        {
            get
            {
                return _DocumentMetadataId;
            }
            set
            {
                // As in the other entities, only the key setter skips writing and notifying when
                // the new Guid equals the current one.
                if (_DocumentMetadataId != value)
                {
                    ReportPropertyChanging("DocumentMetadataId");
                    _DocumentMetadataId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DocumentMetadataId");
                }
            }
        }
        private global::System.Guid _DocumentMetadataId;
    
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
                ReportPropertyChanging("Name");
                // Because false marks the column as non-nullable, assigning null throws. An empty
                // string passes.
                _Name = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Length
        {
            get
            {
                return _Length;
            }
            set
            {
                ReportPropertyChanging("Length");
                // Length is a nullable Int32, so null is a valid value and passes through
                // unchanged. Nothing in this class links it to the size of the related Document's
                // content.
                _Length = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Length");
            }
        }
        private global::System.Nullable<global::System.Int32> _Length;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid DocumentId
        {
            get
            {
                return _DocumentId;
            }
            set
            {
                // DocumentId is a plain scalar. In the code shown, neither this setter nor the
                // Document navigation setter writes the other, so setting one does not by itself
                // update the other here.
                ReportPropertyChanging("DocumentId");
                _DocumentId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DocumentId");
            }
        }
        private global::System.Guid _DocumentId;
    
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
                _LastChange = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastChange");
            }
        }
        private global::System.DateTime _LastChange;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Deleted
        {
            get
            {
                return _Deleted;
            }
            set
            {
                ReportPropertyChanging("Deleted");
                // Deleted is only a stored flag and does not detach this record from its Document.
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
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("GarbeViaModel", "FK_Documents_DocumentMetadata", "Document")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Document Document
        {
            // Value returns whatever the reference currently holds. If no Document has been loaded
            // or attached for this association, the getter returns null.
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("GarbeViaModel.FK_Documents_DocumentMetadata", "Document").Value;
            }
            // There is no null check here, unlike the DocumentReference setter. Assigning null
            // sets the reference's Value to null, which clears this end of the association instead
            // of being ignored.
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("GarbeViaModel.FK_Documents_DocumentMetadata", "Document").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Document> DocumentReference
        {
            // This returns the same EntityReference that the Document property reads its Value
            // from. Callers can use it to work with the reference object itself, such as loading
            // the related Document.
            get
            {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Document>("GarbeViaModel.FK_Documents_DocumentMetadata", "Document");
            }
            set
            {
                // Null is ignored. A non-null reference is installed through
                // InitializeRelatedReference as this entity's end of
                // FK_Documents_DocumentMetadata.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Document>("GarbeViaModel.FK_Documents_DocumentMetadata", "Document", value);
                }
            }
        }

        #endregion

        #region IEntity implementation

        /// <summary>
        /// Id reads and writes DocumentMetadataId. Writes go through that key setter, with its
        /// equality guard.
        /// </summary>
        public global::System.Guid Id
        {
            get
            {
                return this.DocumentMetadataId;
            }
            set
            {
                this.DocumentMetadataId = value;
            }
        }

        #endregion

    }

    #endregion

}
