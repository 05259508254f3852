/*
 * Stores ridge data for a simple edge. The property list starts with one default SideBase, the
 * count list stays null until assigned, and the side names always read as null.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Edges
{
    [Serializable]
    public class RidgeSimply : CalculableBase, IRidge
    {
        private List<int> _ridgeCount;
        private List<SideBase> _ridgeProperty;

        public RidgeSimply()
        {
            // The single default element means index 0 is readable before any assignment.
            RidgeProperty = new List<SideBase> { new SideBase() };
        }

        #region IRidge Members

        public List<int> RidgeCount
        {
            get { return _ridgeCount; }
            set { _ridgeCount = value; }
        }

        public List<string> RidgeSides
        {
            get { return null; }
        }

        public List<SideBase> RidgeProperty
        {
            get { return _ridgeProperty; }
            set { _ridgeProperty = value; }
        }

        #endregion
    }
}
