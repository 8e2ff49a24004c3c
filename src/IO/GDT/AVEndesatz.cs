/*
 * Holds the end record's type and its total count as text. Both setters store the result of
 * GDTMapper.Map, and the count is never parsed into a number.
 */
namespace BRARETIA.IO.GDT
{
    /// <summary>
    /// AVS9 Ende
    /// </summary>
    public class AVEndesatz
    {
        private string _Satzart = null;
        private string _Gesamtzahl = null;

        /// <summary>
        /// Satzart
        /// </summary>
        public string Satzart
        {
            get { return _Satzart; }
            set { _Satzart = GDTMapper.Map(value); }
        }

        /// <summary>
        /// Gesamtzahl Versicherten-Fall-Datensätze
        /// </summary>
        public string Gesamtzahl
        {
            get { return _Gesamtzahl; }
            set { _Gesamtzahl = GDTMapper.Map(value); }
        }
    }
}
