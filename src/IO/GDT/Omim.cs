/*
 * Loads a semicolon-separated catalog from raw bytes decoded as Latin-1 and maps its named columns
 * onto Entry rows. It then builds two lookups: one from the OMIM-G code to the gene name and one
 * from the OMIM-P code to the kind of disease.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BRARETIA.IO.GDT
{
    /// <summary>
    /// OMIM Katalog
    /// </summary>
    public static class Omim
    {
        /// <summary>
        /// Den Omim Katalog laden
        /// </summary>
        public static void Read(byte[] bytes, out Dictionary<string, string> omimGCodes,  out Dictionary<string, string> omimPCodes)
        {
            Entry[] entires = Sys.CSV.Map<Entry>(bytes, Encoding.GetEncoding("latin1"), ";").ToArray();
            // Rows are grouped by code before the dictionary is built, so when several rows share
            // a code only the first row's value is kept and the duplicate does not make
            // ToDictionary throw.
            omimGCodes = entires.GroupBy(e => e.OmimG).ToDictionary(e => e.Key, e => e.First().Genname);
            omimPCodes = entires.GroupBy(e => e.OmimP).ToDictionary(e => e.Key, e => e.First().ArtDerErkrankung);
        }

        private class Entry
        {
            [Sys.CsvName("Prefix-G")]   public string PrefixG { get; set; }
            [Sys.CsvName("OMIM-G")]     public string OmimG { get; set; }
            [Sys.CsvName("Genname")]    public string Genname { get; set; }
            [Sys.CsvName("Prefix-P")]   public string PrefixP { get; set; }
            [Sys.CsvName("OMIM-P")]     public string OmimP { get; set; }
            [Sys.CsvName("Art der Erkrankung")] public string ArtDerErkrankung { get; set; }
            [Sys.CsvName("PMK")]        public string PMK { get; set; }
        }
    }
}
