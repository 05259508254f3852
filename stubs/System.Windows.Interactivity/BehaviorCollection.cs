// Stand-in for the Blend SDK's BehaviorCollection: attaches each behavior added to it to its owner and detaches each one removed.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace System.Windows.Interactivity
{
    public sealed class BehaviorCollection : FreezableCollection<Behavior>
    {
        private readonly List<Behavior> attached = new List<Behavior>();

        internal BehaviorCollection()
        {
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        internal DependencyObject AssociatedObject { get; private set; }

        internal void Attach(DependencyObject dependencyObject)
        {
            if (dependencyObject == AssociatedObject)
            {
                return;
            }
            if (AssociatedObject != null)
            {
                throw new InvalidOperationException("The collection is already attached to another object.");
            }
            AssociatedObject = dependencyObject;
            Synchronize();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Synchronize();
        }

        // Brings the attached set in line with the items: covers add, remove, replace and reset alike.
        private void Synchronize()
        {
            if (AssociatedObject == null)
            {
                return;
            }
            foreach (Behavior behavior in attached.ToArray())
            {
                if (!Contains(behavior))
                {
                    behavior.Detach();
                    attached.Remove(behavior);
                }
            }
            foreach (Behavior behavior in this)
            {
                if (!attached.Contains(behavior))
                {
                    behavior.Attach(AssociatedObject);
                    attached.Add(behavior);
                }
            }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new BehaviorCollection();
        }
    }
}
