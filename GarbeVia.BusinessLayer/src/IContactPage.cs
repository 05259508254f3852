namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Rozhranie pre stránky, v ktorých je potrebné zadávať kontaktné údaje
    /// </summary>
    public interface IContactPage
    {
        /// <summary>
        /// Indikácia korektnosti zadania polí v tejto stránke.
        /// </summary>
        bool CanContinue { get; }
        /// <summary>
        /// Gets or sets the order. The order's properties Customer and Projectant have to be filled properly, so that
        /// the contact information is active on the page.
        /// </summary>
        /// <value>The order.</value>
        Order Order { get; set; }
    }
}
