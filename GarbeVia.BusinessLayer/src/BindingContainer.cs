/*
 * Pairs a WPF Binding with a caption string on a DependencyObject; both are plain field-backed
 * properties, so setting them raises no change notification.
 */
using System.Xml.Serialization;
using System.Windows;
using GarbeVia.BusinessLayer.Model;
using System.Windows.Data;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Binding container.
    /// </summary>
    public class BindingContainer : DependencyObject
    {
        private System.Windows.Data.Binding value;
        private string caption;

        public System.Windows.Data.Binding Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value; }
        }
    }
}
