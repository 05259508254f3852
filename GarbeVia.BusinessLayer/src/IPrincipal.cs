using System;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// A party named on an order (the investor or the sponsor), identified by its Id.
    /// </summary>
    public interface IPrincipal
    {
        /// <summary>
        /// Identifier of the party.
        /// </summary>
        Guid Id { get; set; }
    }
}
