/*
 * A serializable shape entity that holds an id, a comment, a last-change time and a subtractable
 * flag, and computes its subtractable area by summing the Area of its SubtractableShapes, viewed
 * as ILength through SafeCast. Comment and SubtractableShapes are created lazily, so their getters
 * never return null. Clone makes a deep copy by serializing the shape with BinaryFormatter and
 * reading it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Shapes;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace GarbeVia.BusinessLayer
{
    [Serializable()]
    public class ShapeBase : CalculableBase, IEntity, ICloneable<ShapeBase>
    {
        public ShapeBase()
            : base()
        {
            Foil = true;
        }

        private string comment;

        public override double CalculateSubtractableArea()
        {
            // An empty list gives 0, since Sum over no elements is zero.
            return SubtractableShapes.SafeCast<ILength>().Sum(shape => shape.Area);
        }

        public string Comment
        {
            // Even after null is assigned, the next read stores and returns an empty string.
            get { return comment ?? (comment = ""); }
            set { comment = value; }
        }

        Guid id;

        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        bool isSubtractable;

        public bool IsSubtractable
        {
            get { return isSubtractable; }
            set { isSubtractable = value; }
        }

        List<ShapeBase> subtractableShapes;

        public List<ShapeBase> SubtractableShapes
        {
            // Callers can Add without a null check; assigning null yields a fresh empty list on
            // the next read.
            get { return subtractableShapes ?? (subtractableShapes = new List<ShapeBase>()); }
            set { subtractableShapes = value; }
        }

        DateTime lastChange;

        public DateTime LastChange
        {
            get { return lastChange; }
            set { lastChange = value; }
        }

        #region ICloneable

        public ShapeBase Clone()
        {
            try
            {    // * this method DEEP COPIES the object, not just a shallow copy of the object's pointer
                MemoryStream memStream = new MemoryStream();
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // The whole object graph is written, including nested subtractable shapes, so
                // every type reached must be marked Serializable.
                binaryFormatter.Serialize(memStream, this);
                // Rewinding is required; otherwise Deserialize would start reading at the end of
                // the stream.
                memStream.Seek(0, SeekOrigin.Begin);
                return (ShapeBase)binaryFormatter.Deserialize(memStream);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
