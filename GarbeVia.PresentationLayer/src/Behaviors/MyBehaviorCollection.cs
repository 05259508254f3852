/*
 * Freezable collection of Interactivity behaviors; CreateInstanceCore returns this type, so WPF
 * copies of the collection keep it.
 */
using System.Windows;
using System.Windows.Interactivity;

namespace GarbeVia.PresentationLayer.Behaviors
{
    public class MyBehaviorCollection : FreezableCollection<Behavior>
    {
        protected override Freezable CreateInstanceCore()
        {
            return new MyBehaviorCollection();
        }
    }
}
