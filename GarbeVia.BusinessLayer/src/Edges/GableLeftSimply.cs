/*
 * Holds left and right gable data for a simple edge as plain settable lists. The constructor gives
 * each side a one-element SideBase list, while both count lists stay null until a caller assigns
 * them. The side-name lists are never stored, and both always read as null.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Edges
{
    [Serializable]
    public class GableLeftSimply : CalculableBase, IGable
    {
        /// <summary>
        /// The constructor leaves the count fields unset, so reads return null until the setter
        /// runs.
        /// </summary>
        private List<int> _gableLeftCount;
        private List<int> _gableRightCount;
        private List<SideBase> _gableLeftProperty;
        private List<SideBase> _gableRightProperty;

        public GableLeftSimply()
        {
            // Each property list is seeded with one default SideBase, so element 0 exists unless a
            // caller replaces the list.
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
