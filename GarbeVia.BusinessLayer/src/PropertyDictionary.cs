using System.Collections.Generic;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Property dictionary used in Bill of materials
    /// </summary>
    public class PropertyDictionary : Dictionary<string, BindingContainer>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyDictionary"/> class.
        /// </summary>
        public PropertyDictionary()
        {
        }
    }
}
