/*
 * Minimal edge calculable whose constructor seeds EdgeProperty with one default SideBase.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Edges
{
    [Serializable]
    public class EdgeSimply : CalculableBase, IEdge
    {
        private List<int> edgeCount;
        private List<SideBase> edgeProperty;

        public EdgeSimply()
        {
            EdgeProperty = new List<SideBase>(1) 
            { 
                new SideBase()
            };
        }

        #region IEdge Members

        /// <summary>
        /// Starts null; callers assign the counts.
        /// </summary>
        public List<int> EdgeCount
        {
            get { return edgeCount; }
            set { edgeCount = value; }
        }

        /// <summary>
        /// Always null; this edge type names no sides.
        /// </summary>
        public List<string> EdgeSides
        {
            get { return null; }
        }

        public List<SideBase> EdgeProperty
        {
            get { return edgeProperty; }
            set { edgeProperty = value; }
        }

        #endregion
    }
}
