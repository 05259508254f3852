/*
 * Stores gutter data for a simple edge. The property list starts with one default SideBase, the
 * count list stays null until it is set, and the side names always read as null.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Edges
{
    [Serializable]
    public class GutterSimply : CalculableBase, IGutter
    {
        private List<int> _gutterCount;
        private List<SideBase> _gutterProperty;

        public GutterSimply()
        {
            // Seeding one element lets callers read index 0 without assigning a list first.
            GutterProperty = new List<SideBase> { new SideBase() };
        }

        #region IGutter Members

        public List<int> GutterCount
        {
            get { return _gutterCount; }
            set { _gutterCount = value; }
        }

        public List<string> GutterSides
        {
            get { return null; }
        }

        public List<SideBase> GutterProperty
        {
            get { return _gutterProperty; }
            set { _gutterProperty = value; }
        }

        #endregion
    }
}
