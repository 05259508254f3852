/*
 * Holds the same gable data as the left variant: a left list and a right list of SideBase, one
 * count list per side, and side names that always read as null. Only the two property lists get a
 * value in the constructor, so both count lists stay null until a caller sets them.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Edges
{
    [Serializable]
    public class GableRightSimply : CalculableBase, IGable
    {
        /// <summary>
        /// Both count fields start null, and nothing here fills them, so callers must assign them
        /// before use.
        /// </summary>
        private List<int> _gableLeftCount;
        private List<int> _gableRightCount;

        private List<SideBase> _gableLeftProperty;
        private List<SideBase> _gableRightProperty;

        public GableRightSimply()
        {
            // Each list starts with a single default SideBase, so reading element 0 works until a
            // caller swaps the list.
            GableLeftProperty = new List<SideBase> { new SideBase() };
            GableRightProperty = new List<SideBase> { new SideBase() };
        }

        #region IGable Members

        public List<int> GableLeftCount
        {
            get { return _gableLeftCount; }
            set { _gableLeftCount = value; }
        }

        public List<int> GableRightCount
        {
            get { return _gableRightCount; }
            set { _gableRightCount = value; }
        }

        public List<string> GableLeftSides
        {
            get { return null; }
        }

        public List<string> GableRightSides
        {
            get { return null; }
        }

        public List<SideBase> GableLeftProperty
        {
            get { return _gableLeftProperty; }
            set { _gableLeftProperty = value; }
        }

        public List<SideBase> GableRightProperty
        {
            get { return _gableRightProperty; }
            set { _gableRightProperty = value; }
        }

        #endregion
    }
}
