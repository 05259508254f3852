using System;

namespace GarbeVia.BusinessLayer.Model
{
    /// <summary>
    /// An entity with a Guid identity and a change stamp; the synchronization sends rows whose
    /// LastChange is later than the last synchronization of their group.
    /// </summary>
    public interface IEntity
    {
        Guid Id { get; set; }

        DateTime LastChange { get; set; }
    }
}
