/*
 * Exposes a view's temporary Settings and Order references, both readable and settable.
 */
namespace GarbeVia.BusinessLayer
{
    public interface ISettingsView
    {
        Settings TemporarySettingsReference { get; set; }
        Order TemporaryOrderReference { get; set; }
    }
}
