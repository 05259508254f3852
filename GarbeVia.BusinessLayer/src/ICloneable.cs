using System;
using System.Xml.Serialization;
using DataTable2Excel.Operations;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Makes read-only references clonable for manipulation.
    /// </summary>
    /// <typeparam name="T">Type to be cloned into.</typeparam>
    internal interface ICloneable<out T>
    {
        /// <summary>
        /// Returns a copy that can be changed without touching the read-only original.
        /// </summary>
        T Clone();
    }

}
