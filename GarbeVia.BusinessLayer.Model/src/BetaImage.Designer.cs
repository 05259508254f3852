#pragma warning disable 1591

namespace GarbeVia.BusinessLayer.Model {
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// There are no comments for BetaImage in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="GarbeViaModel", Name="BetaImage")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class BetaImage : EntityObject {
        /// <summary>
        /// Create a new BetaImage object.
        /// </summary>
        /// <param name="imageId">Initial value of the ImageId property.</param>
        /// <param name="imageData">Initial value of the ImageData property.</param>
        /// <param name="imageName">Initial value of the ImageName property.</param>
        /// <param name="lastChange">Initial value of the LastChange property.</param>
        /// <param name="deleted">Initial value of the Deleted property.</param>
        public static BetaImage CreateBetaImage(global::System.Guid imageId, global::System.Byte[] imageData, global::System.String imageName, global::System.DateTime lastChange, global::System.Boolean deleted) {
            BetaImage betaImage = new BetaImage();
            betaImage.ImageId = imageId;
            betaImage.ImageData = imageData;
            betaImage.ImageName = imageName;
            betaImage.LastChange = lastChange;
            betaImage.Deleted = deleted;
            return betaImage;
        }
        /// <summary>
        /// There are no comments for Property ImageId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ImageId {
            get {
                return _ImageId;
            }
            set {
                if ((_ImageId != value)) {
                    ImageIdChanging(value);
                    ReportPropertyChanging("ImageId");
                    _ImageId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ImageId");
                    ImageIdChanged();
                }
            }
        }
        private global::System.Guid _ImageId;
        partial void ImageIdChanging(global::System.Guid value);
        partial void ImageIdChanged();
        /// <summary>
        /// There are no comments for Property ImageData in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte[] ImageData {
            get {
                return StructuralObject.GetValidValue(_ImageData);
            }
            set {
                ImageDataChanging(value);
                ReportPropertyChanging("ImageData");
                _ImageData = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ImageData");
                ImageDataChanged();
            }
        }
        private global::System.Byte[] _ImageData;
        partial void ImageDataChanging(global::System.Byte[] value);
        partial void ImageDataChanged();
        /// <summary>
        /// There are no comments for Property ImageName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ImageName {
            get {
                return _ImageName;
            }
            set {
                ImageNameChanging(value);
                ReportPropertyChanging("ImageName");
                _ImageName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ImageName");
                ImageNameChanged();
            }
        }
        private global::System.String _ImageName;
        partial void ImageNameChanging(global::System.String value);
        partial void ImageNameChanged();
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
        /// <summary>
        /// There are no comments for Property Deleted in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Deleted {
            get {
                return _Deleted;
            }
            set {
                DeletedChanging(value);
                ReportPropertyChanging("Deleted");
                _Deleted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Deleted");
                DeletedChanged();
            }
        }
        private global::System.Boolean _Deleted;
        partial void DeletedChanging(global::System.Boolean value);
        partial void DeletedChanged();
    }
}
#pragma warning restore 1591
