/*
 * Stores valley data for a simple edge. The property list starts with one default SideBase, the
 * count list is null until a caller sets it, and the side names always read as null.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Edges
{
    [Serializable]
    public class ValleySimply : CalculableBase, IValley
    {
        private List<int> _valleyCount;
        private List<SideBase> _valleyProperty;

        public ValleySimply()
        {
            // Seeding one element keeps index 0 readable until a caller replaces the list.
            ValleyProperty = new List<SideBase> { new SideBase() };
        }

        #region IValley Members

        public List<int> ValleyCount
        {
            get { return _valleyCount; }
            set { _valleyCount = value; }
        }

        public List<string> ValleySides
        {
            get { return null; }
        }

        public List<SideBase> ValleyProperty
        {
            get { return _valleyProperty; }
            set { _valleyProperty = value; }
        }

        #endregion
    }
}
