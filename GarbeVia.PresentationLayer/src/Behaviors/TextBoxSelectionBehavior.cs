/*
 * Behavior for text boxes that selects all text whenever the box gains keyboard focus. A left
 * click on the text area of an unfocused box is swallowed and turned into a Focus call, so the
 * click does not place the caret and undo the selection. Handlers are built when attached and kept
 * in fields, so detaching removes the same delegate instances.
 */
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace GarbeVia.PresentationLayer.Behaviors
{
    public class TextBoxSelectionBehavior : Behavior<TextBoxBase>
    {
        /// <summary>
        /// Stored so the matching -= calls in DetachHandler remove exactly the delegates that were
        /// added.
        /// </summary>
        private KeyboardFocusChangedEventHandler _gotKeyboardFocusHandler;
        private MouseButtonEventHandler _previewMouseLeftButtonDownHandler;

        protected override void OnAttached()
        {
            base.OnAttached();
            AttachHandler(AssociatedObject);
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            DetachHandler(AssociatedObject);
        }

        private void AttachHandler(TextBoxBase textBoxBase)
        {
            if (textBoxBase == null)
            {
                return;
            }

            _gotKeyboardFocusHandler = (s, e) => SelectAll(s as TextBoxBase);
            _previewMouseLeftButtonDownHandler = (s, e) =>
            {
                // Only clicks whose original source is a type named TextBoxView are intercepted.
                // Once focus is inside the box, clicks behave normally and can position the caret.
                if (!textBoxBase.IsKeyboardFocusWithin && e.OriginalSource.GetType().Name == "TextBoxView")
                {
                    // Marking the click handled stops the default caret placement. Focus then
                    // raises GotKeyboardFocus, which selects everything.
                    e.Handled = true;
                    textBoxBase.Focus();
                }
            };
            textBoxBase.GotKeyboardFocus += _gotKeyboardFocusHandler;
            textBoxBase.PreviewMouseLeftButtonDown += _previewMouseLeftButtonDownHandler;
        }

        private void DetachHandler(TextBoxBase textBoxBase)
        {
            if (textBoxBase == null)
            {
                return;
            }
            textBoxBase.GotKeyboardFocus -= _gotKeyboardFocusHandler;
            textBoxBase.PreviewMouseLeftButtonDown -= _previewMouseLeftButtonDownHandler;
        }

        private void SelectAll(TextBoxBase textBoxBase)
        {
            textBoxBase.SelectAll();
        }
    }
}
