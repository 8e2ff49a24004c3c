/*
 * Describes one marker group for a static map and renders it as a markers= URL parameter. Size,
 * Color and Label set style options, which Code writes only when they differ from the defaults,
 * followed by the rendered positions of PositionList. MarkerList joins the codes of several
 * markers into the request URL.
 */
using System.Text;

namespace BRARETIA.GoogleAPI.StaticMap
{
    public class Marker
    {
        private string _Label;

        /// <summary>
        /// Normal is the default and is not written into Code.
        /// </summary>
        public MarkerSizes Size { get; set; } = MarkerSizes.Normal;
        public Colors Color { get; set; } = Colors.None;

        public string Label
        {
            get => _Label;
            // Keeps only the first character, upper-cased, so "abc" becomes "A". Null or empty
            // stores null.
            set
            {
                if (string.IsNullOrEmpty(value))
                    value = null;
                else
                    value = value.Substring(0, 1).ToUpper();

                _Label = value;
            }
        }

        public PositionList PositionList { get; set; } = new PositionList();

        /// <summary>
        /// Null positions are ignored, a null list is recreated, and a position the list already
        /// Contains is not added again.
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
                // Without positions there is no marker, so null is returned and nothing is
                // written.
                if (PositionList == null || PositionList.Count == 0) return null;

                
                StringBuilder qb = new StringBuilder();

                qb.Append("markers=");

                // Style options are written as key:value pairs, each ending in '|', in the order
                // size, color, label. The != tests compare references, which works because the
                // style classes have private constructors and only their static instances exist.
                if (Size != null && Size != MarkerSizes.Normal)
                {
                    qb.Append("size:");
                    qb.Append(Size.Code);
                    qb.Append("|");
                }

                if (Color != null && Color != Colors.None)
                {
                    qb.Append("color:");
                    qb.Append(Color.Code);
                    qb.Append("|");
                }

                // The label is skipped for Tiny and Small sizes. Example: size Mid, color Red and
                // label "x" give "markers=size:mid|color:red|label:X|" followed by the positions.
                if (Size != MarkerSizes.Tiny
                    && Size != MarkerSizes.Small
                    && !string.IsNullOrEmpty(Label))
                {
                    qb.Append("label:");
                    qb.Append(Label.ToUpper());
                    qb.Append("|");
                }

                if (PositionList != null && PositionList.Count > 0)
                {
                    qb.Append(PositionList.Code);
                }

                return qb.ToString();
            }
        }

        /// <summary>
        /// The list is stored as given, including null, in which case Code returns null.
        /// </summary>
        public Marker(MarkerSizes size, Colors color, string label, PositionList positionlist)
        {
            Size = size;
            Color = color;
            Label = label;
            PositionList = positionlist;
        }
        public Marker(PositionList positionlist) : this(MarkerSizes.Normal, Colors.None, null, positionlist)
        {
        }

        /// <summary>
        /// Single-position form. A null position keeps the empty list from the property
        /// initializer.
        /// </summary>
        public Marker(MarkerSizes size, Colors color, string label, Position position)
        {
            Size = size;
            Color = color;
            Label = label;
            if (position != null) PositionList = new PositionList { position };
        }
        public Marker(Position position) : this(MarkerSizes.Normal, Colors.None, null, position)
        {
        }
    }
}
