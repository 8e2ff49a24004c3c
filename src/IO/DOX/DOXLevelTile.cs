/*
 * Two timebar tiles, one carrying a single DOXLevel and one the list of levels sharing a date;
 * each reads its payload back from the base Object with an as cast, giving null for any other
 * type.
 */
using System;
using System.Collections.Generic;

namespace BRARETIA.IO.DOX
{
    public class DOXLevelTile : DOXObjectTile
    {
        public DOXLevel Level
        {
            get { return this.Object as DOXLevel; }
        }
        public DOXLevelTile(DOXLevelTimebar timebar, DateTime date, DOXLevel level)
            : base(timebar, date, level)
        { }


    }
    public class DOXLevelListTile : DOXObjectTile
    {
        public List<DOXLevel> LevelList
        {
            get { return this.Object as List<DOXLevel>; }
        }
        public DOXLevelListTile(DOXLevelTimebar timebar, DateTime date, List<DOXLevel> levellist)
            : base(timebar, date, levellist)
        { }
    }
}
