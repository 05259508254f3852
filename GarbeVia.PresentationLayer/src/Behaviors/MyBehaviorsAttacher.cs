/*
 * Attached property that lets markup, such as a style setter, give an element a list of behaviors.
 * When the property gets a new collection, each behavior in it is cloned and added to the
 * element's own Interactivity behavior collection. A behavior instance attaches to a single
 * element, so cloning lets one shared list serve many elements.
 */
using System.Windows;
using System.Windows.Interactivity;

namespace GarbeVia.PresentationLayer.Behaviors
{
    public static class MyBehaviorsAttacher
    {
        public static readonly DependencyProperty BehaviorsProperty;

        static MyBehaviorsAttacher()
        {
            BehaviorsProperty = DependencyProperty.RegisterAttached(
              "Behaviors", typeof (MyBehaviorCollection), typeof(MyBehaviorsAttacher), 
              new FrameworkPropertyMetadata(null, OnBehaviorsChanged));
        }

        public static MyBehaviorCollection GetBehaviors(DependencyObject obj)
        {
            return (MyBehaviorCollection)obj.GetValue(BehaviorsProperty);
        }

        public static void SetBehaviors(DependencyObject obj, MyBehaviorCollection value)
        {
            obj.SetValue(BehaviorsProperty, value);
        }

        private static void OnBehaviorsChanged(
          DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Interaction.GetBehaviors returns the element's behavior collection, creating it if
            // the element has none yet.
            BehaviorCollection behaviorsOfAttacher = Interaction.GetBehaviors(obj);
            var oldCollection = e.OldValue as MyBehaviorCollection;
            var newCollection = e.NewValue as MyBehaviorCollection;            
            // A null new value skips the loop. The old collection is read but nothing is removed
            // from the element.
            for (int i = 0; newCollection != null && i < newCollection.Count; i++)
            {
                Behavior currentBehavior = newCollection[i];

                if (!behaviorsOfAttacher.Contains(currentBehavior))
                {
                    // The clone is added rather than the shared instance, so a containment check
                    // against the original does not stop the clone being added again.
                    behaviorsOfAttacher.Add((Behavior)currentBehavior.Clone());
                }
            }
        }
    }
}
