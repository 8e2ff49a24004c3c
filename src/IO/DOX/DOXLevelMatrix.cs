/*
 * Presents a list of levels as a grid for an IMatrix consumer: each level is a row, the columns
 * are the GUI-visible elements of the first level, and a cell is the row level's element with the
 * same tag as the column element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ACL.UI.Manager;

namespace BRARETIA.IO.DOX
{
    public class DOXLevelMatrix : IMatrix
    {
        public readonly object Parent;
        public readonly List<DOXLevel> LevelList = new List<DOXLevel>();
        public List<DOXLevel> RowKeys { get; private set; } = new List<DOXLevel>();
        public List<DOXElement> ColKeys { get; private set; } = new List<DOXElement>();
        public DOXElement this[DOXLevel rowkey, DOXElement colkey]
        {
            get
            {
                if (rowkey == null) { return null; }
                if (colkey == null) { return null; }
                string tag = colkey.Tag;
                if (String.IsNullOrEmpty(tag) || String.IsNullOrWhiteSpace(tag)) return null;

                return rowkey.GetElementByTag(tag);
            }
        }
        private DOXLevelMatrix(object parent)
        {
            this.Parent = parent;
        }
        internal DOXLevelMatrix(object parent, List<DOXLevel> levellist)
        {
            this.Parent = parent;

            // The list is copied, so later changes to the caller's list do not change the rows; a
            // null list gives an empty matrix.
            List<DOXLevel> new_levellist = levellist?.ToList();
            if (new_levellist == null) new_levellist = new List<DOXLevel>();
            this.LevelList = new_levellist;

            SetEntries(LevelList);
        }
        private void SetEntries(List<DOXLevel> levellist)
        {
            this.RowKeys = levellist;
            // With no levels ColKeys stays empty.
            if (levellist != null && levellist.Any())
            {
                DOXLevel level = levellist.FirstOrDefault();
                this.ColKeys = level.ElementList.Where(e => e.GUIIsVisible).ToList();
            }
        }
        System.Collections.IList IMatrix.ColKeys => this.ColKeys;
        System.Collections.IList IMatrix.RowKeys => this.RowKeys;
        /// <summary>
        /// Keys of the wrong type become null through the as casts, and the typed indexer then
        /// returns null.
        /// </summary>
        object IMatrix.this[object rowkey, object colkey]
        {
            get => this[rowkey as DOXLevel, colkey as DOXElement];
        }
    }
}
