/*
 * Builds a year-based timeline from study levels. Each dated study gets its own tile, studies with
 * exactly the same date also share one list tile, and the span is widened to whole calendar years.
 * One plain tile per year is added for the year marks; tiles compute their positions from MinDate,
 * MaxDate and this object's LocationRect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ACL.UI.Elements;

namespace BRARETIA.IO.DOX
{
    public class DOXLevelTimebar : ILocateable
    {
        public readonly DateTime MinDate;
        public readonly DateTime MaxDate;
        public readonly List<DOXLevelTile> LevelTileList = new List<DOXLevelTile>();
        public readonly List<DOXLevelListTile> LevelListTileList = new List<DOXLevelListTile>();
        public readonly List<DOXObjectTile> ObjectTileList = new List<DOXObjectTile>();
        
        public Rectangle LocationRect { get; set; } = Rectangle.Empty;


        public DOXLevelTimebar(List<DOXLevel> levellist)
        {
            if (levellist == null) throw new ArgumentNullException("levellist");

            if (levellist.IsNullOrEmpty())
            {
                this.MinDate = GetMinDate(DateTime.Now.Year);
                this.MaxDate = GetMaxDate(DateTime.Now.Year);
            }
            else
            {
                // MinValue and MaxValue serve as "not yet set" markers until the first dated study
                // is seen.
                DateTime min = DateTime.MinValue;
                DateTime max = DateTime.MaxValue;

                Dictionary<DateTime, DOXLevelListTile> dic = new Dictionary<DateTime, DOXLevelListTile>();
                foreach (DOXLevel l in levellist)
                {
                    // Non-study levels and studies without a date are skipped; if none remain, the
                    // span falls back to the current year.
                    if (!l.IsStudy) continue;
                    DOXStudy study = (DOXStudy)l;
                    DateTime date = study.StudyDateTime;
                    if (date == DateTime.MinValue) continue;

                    DOXLevelTile leveltile = new DOXLevelTile(this, date, study);
                    this.LevelTileList.Add(leveltile);

                    if (dic.ContainsKey(date))
                    {
                        dic[date].LevelList.Add(study);
                    }
                    else
                    {
                        List<DOXLevel> lstlevels = new List<DOXLevel>();
                        lstlevels.Add(study);
                        DOXLevelListTile leveltiles = new DOXLevelListTile(this, date, lstlevels);
                        dic.Add(date, leveltiles);
                        this.LevelListTileList.Add(leveltiles);
                    }

                    if (min == DateTime.MinValue || min > date) min = date;
                    if (max == DateTime.MaxValue || max < date) max = date;
                }

                if (min == DateTime.MinValue) min = GetMinDate(DateTime.Now.Year);
                if (max == DateTime.MaxValue) max = GetMaxDate(DateTime.Now.Year);

                // Example: study dates in March 2019 and July 2021 give MinDate 1 January 2019
                // 00:00 and MaxDate one tick before 1 January 2022.
                this.MinDate = GetMinDate(min.Year);
                this.MaxDate = GetMaxDate(max.Year);
            }

            //MinDate -> MaxDate
            DateTime now = MinDate;
            // One tile per year start while below MaxDate, so the 2019 to 2021 example yields
            // three tiles, each carrying its date's ToString() text.
            while (now < MaxDate)
            {
                ObjectTileList.Add(new DOXObjectTile(this, now, now.ToString()));
                now = now.AddYears(1);
            }
        }
        private DateTime GetMinDate(int year)
        {
            return new DateTime(year, 1, 1);
        }
        private DateTime GetMaxDate(int year)
        {
            // One tick before the next year starts, the last instant of the given year.
            return GetMinDate(year + 1).AddTicks(-1);
        }


        #region ILocateable

        public LocateableFlags Flag => LocateableFlags.RectWidth | LocateableFlags.XY;
        public Point Scrollbase { get; set; }

        #endregion

    }
}
