/*
 * Text filter input with a debounce. Each edit restarts a 500 ms timer. When the timer fires, a
 * predicate is created once and registered with the shared PredicateHelper, and the helper is
 * asked to revalidate. PredicateHelper and PropertyHelper must be assigned before the first tick
 * for the filter to register.
 */
using System;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components
{
    /// <summary>
    /// Interaction logic for FilterBlock.xaml
    /// </summary>
    public partial class FilterBlock : UserControl
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private PredicateHelper _predicateHelper;
        private Predicate<object> _ownPredicate;
        private PropertyHelper _propertyHelper;

        public FilterBlock()
        {
            InitializeComponent();
            timer.Interval = 500;
            timer.Tick += TimerTick;
        }

        private void TimerTick(object sender, EventArgs e)
        {
            timer.Stop();
            // The predicate is built only once, because it reads tbxValue.Text each time it runs.
            // Later ticks therefore only need Revalidate.
            if (OwnPredicate == null && PropertyHelper != null)
            {
                // Blank text matches every item. Otherwise the match ignores case; for example,
                // "ab" matches the value "Cab".
                OwnPredicate = item =>
                    string.IsNullOrWhiteSpace(tbxValue.Text) ||
                    PropertyHelper(item).ToString().ToLower().Contains(tbxValue.Text.ToLower());
                PredicateHelper.Predicates.Add(OwnPredicate);
            }
            PredicateHelper.Revalidate();
        }

        public PredicateHelper PredicateHelper
        {
            get { return _predicateHelper; }
            set { _predicateHelper = value; }
        }

        public Predicate<object> OwnPredicate
        {
            get { return _ownPredicate; }
            set { _ownPredicate = value; }
        }

        public PropertyHelper PropertyHelper
        {
            get { return _propertyHelper; }
            set { _propertyHelper = value; }
        }

        private void tbxValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Stopping and then starting again resets the countdown, so filtering runs 500 ms
            // after the last keystroke.
            timer.Stop();
            timer.Start();
        }
    }
}
