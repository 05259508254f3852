/*
 * Minimal board calculable whose constructor seeds BoardProperty with one default SideBase.
 */
using System;
using System.Collections.Generic;
using GarbeVia.BusinessLayer.Sides;

namespace GarbeVia.BusinessLayer.Edges
{
    [Serializable]
    public class BoardSimply : CalculableBase, IBoard
    {
        private List<int> boardCount;
        private List<SideBase> boardProperty;

        public BoardSimply()
        {
            BoardProperty = new List<SideBase>(1) 
            { 
                new SideBase()
            };
        }

        #region IBoard Members

        /// <summary>
        /// Starts null; callers assign the counts.
        /// </summary>
        public List<int> BoardCount
        {
            get { return boardCount; }
            set { boardCount = value; }
        }

        /// <summary>
        /// Always null; this board type names no sides.
        /// </summary>
        public List<string> BoardSides
        {
            get { return null; }
        }

        public List<SideBase> BoardProperty
        {
            get { return boardProperty; }
            set { boardProperty = value; }
        }

        #endregion
    }
}
