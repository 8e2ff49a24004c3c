namespace ACL.Sys
{
    /// <summary>
    /// Where an element stood in the file it was read from (1-based line and position).
    /// </summary>
    public class XmlFileLocation
    {
        public string FilePath { get; }
        public int Line { get; }
        public int Pos { get; }

        public XmlFileLocation(string filePath, int line, int pos)
        {
            FilePath = filePath;
            Line = line;
            Pos = pos;
        }

        public override string ToString() => $"Ln {Line}, Pos {Pos}";
    }
}
