/*
 * Plain IEntity implementation whose Id and LastChange are auto-properties without change
 * notifications.
 */
using System;

namespace GarbeVia.BusinessLayer.Model
{
    public class EntityBase : IEntity
    {
        #region IEntity Members
        public Guid Id
        {
            get;
            set;
        }

        public DateTime LastChange
        {
            get;
            set;
        }
        #endregion
    }
}
