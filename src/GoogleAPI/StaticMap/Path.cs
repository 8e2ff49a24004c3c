/*
 * Describes one line or polygon for a static map and renders it as a path= URL parameter. Weight,
 * Color and FillColor are written only when they differ from their defaults, followed by the
 * rendered positions of PositionList. PathList joins the codes of several paths with '&'.
 */
using System.Text;


namespace BRARETIA.GoogleAPI.StaticMap
{
    public class Path
    {
        /// <summary>
        /// 5 is the default weight and is left out of Code.
        /// </summary>
        public uint Weight { get; set; } = 5;
        public Colors Color { get; set; } = Colors.None;
        public Colors FillColor { get; set; } = Colors.None;
        public PositionList PositionList { get; set; } = new PositionList();

        /// <summary>
        /// Ignores null, recreates a null list, and skips a position the list already Contains.
        /// </summary>
        public void AddPosition(Position position)
        {
            if (position == null) return;

            if (PositionList == null)
                PositionList = new PositionList();


            if (!PositionList.Contains(position))
                PositionList.Add(position);
        }

        public string Code
        {
            get
            {
                // Without positions there is no path, so null is returned.
                if (PositionList == null || PositionList.Count == 0) return null;

                
                StringBuilder qb = new StringBuilder();

                qb.Append("path=");

                // Options are written in the order weight, color, fillcolor, each ending in '|'.
                // Example: weight 3, Blue and no fill give "path=weight:3|color:blue|" followed by
                // the positions.
                if (Weight != 5)
                {
                    qb.Append($"weight:{Weight}|");
                }

                if (Color != null && Color != Colors.None)
                {
                    qb.Append($"color:{Color.Code}|");
                }

                if (FillColor != null && FillColor != Colors.None)
                {
                    qb.Append($"fillcolor:{FillColor.Code}|");
                }

                if (PositionList?.Count > 0)
                {
                    qb.Append(PositionList.Code);
                }

                return qb.ToString();
            }
        }

        /// <summary>
        /// The list is stored as given, including null, in which case Code returns null.
        /// </summary>
        public Path(uint weight, Colors color, Colors fillcolor, PositionList positionlist)
        {
            Weight = weight;
            Color = color;
            FillColor = fillcolor;
            PositionList = positionlist;
        }
        public Path(PositionList positionlist) : this(5, Colors.None, Colors.None, positionlist)
        {
        }

        /// <summary>
        /// Single-position form. A null position leaves the empty list from the initializer.
        /// </summary>
        public Path(uint weight, Colors color, Colors fillcolor, Position position)
        {
            Weight = weight;
            Color = color;
            FillColor = fillcolor;
            if (position != null) PositionList = new PositionList { position };
        }
        public Path(Position position) : this(5, Colors.None, Colors.None, position)
        {
        }
    }
}
