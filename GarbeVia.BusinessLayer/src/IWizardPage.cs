using System.Collections.Generic;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Contract for a step of the order wizard. CanContinue follows the entered data, whereas
    /// CanReturn may be true regardless of it. PageRefresh pulls in changes made on other pages
    /// because the already loaded page cannot update itself, and PagePreparation sets the page up
    /// before data entry, for example selecting a surface clicked on the preview page.
    /// </summary>
    public interface IWizardPage
    {
        /// <summary>
        /// Gets a value indicating whether this instance can continue. Used to validate data filling.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can continue; otherwise, <c>false</c>.
        /// </value>
        bool CanContinue { get; }
        /// <summary>
        /// Gets a value indicating whether this instance can return. Does not need to depend on data filling.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can return; otherwise, <c>false</c>.
        /// </value>
        bool CanReturn { get; }
        /// <summary>
        /// Determines whether this page is filled properly.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is filled properly; otherwise, <c>false</c>.
        /// </returns>
        bool IsFilledProperly();
        /// <summary>
        /// Used to refresh certain combo boxes and other components that are bound to other pages (to update their
        /// properties if something has changed at previous and the change should also be reflected from this page).
        /// Since the page is already constructed and its XAML has already been loaded, it is not able to return the
        /// changed values. This method should be easily programmable for further changes.
        /// </summary>
        void PageRefresh();
        /// <summary>
        /// Used to prepare the page for entering data - for example - selecting surface when they are clicked on the
        /// preview page.
        /// </summary>
        void PagePreparation();
        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>The order.</value>
        Order Order { get; set; }

        /// <summary>
        /// Gets the fields.
        /// </summary>
        /// <value>The fields.</value>
        List<IEssentialRow> EssentialRows { get; }
    }
}
