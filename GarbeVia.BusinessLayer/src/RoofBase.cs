using System;
using System.Collections.Generic;

namespace GarbeVia.BusinessLayer
{
    /// <summary>
    /// Roof of the simplified wizard (the main roof or a dormer), described by a list of lengths
    /// and a list of pitch angles in degrees. The base itself has no geometry: every measure reads
    /// as zero, and the roof shapes in Roofs override the lists and the formulas they need.
    /// </summary>
    [Serializable]
    public class RoofBase : CalculableBase
    {
        private List<double> lengths;
        private List<double> angles;
        private List<string> descriptions;

        /// <summary>
        /// Input lengths in metres; empty for the base.
        /// </summary>
        public virtual List<double> Lengths
        {
            get { return lengths ?? (lengths = new List<double>()); }
            set { lengths = value; }
        }

        /// <summary>
        /// Pitch angles in degrees. The base holds one zero angle, so Angles[0] can be read on any
        /// roof, including a plain RoofBase.
        /// </summary>
        public virtual List<double> Angles
        {
            get { return angles ?? (angles = new List<double> { 0 }); }
            set { angles = value; }
        }

        /// <summary>
        /// Labels of the twelve input fields: slots 0 to 5 name the lengths and 9 to 11 the angles.
        /// The base leaves them all empty.
        /// </summary>
        public virtual List<string> Descriptions
        {
            get { return descriptions ?? (descriptions = new List<string> { "", "", "", "", "", "", "", "", "", "", "", "" }); }
            set { descriptions = value; }
        }

        /// <summary>
        /// Display name of the roof type; empty for the base.
        /// </summary>
        public virtual string Title
        {
            get { return string.Empty; }
        }
    }
}
