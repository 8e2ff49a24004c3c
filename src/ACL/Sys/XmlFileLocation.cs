namespace ACL.Sys
{
    /// <summary>
    /// Where an element stood in the file it was read from (1-based line and position).
    /// </summary>
    public class XmlFileLocation
    {
        public int Line { get; }
        public int Pos { get; }

        public XmlFileLocation(int line, int pos)
        {
            Line = line;
            Pos = pos;
        }
    }
}
