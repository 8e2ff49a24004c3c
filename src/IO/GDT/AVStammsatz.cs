using System.Collections.Generic;

namespace BRARETIA.IO.GDT
{
    /// <summary>
    /// Stammsatz
    /// </summary>
    public class AVStammsatz
    {
        private string _Satzart = null;
        private string _BSNR = null;

        /// <summary>
        /// Satzart
        /// </summary>
        public string Satzart
        {
            get { return _Satzart; }
            // Stored through GDTMapper.Map like every other text field in the record.
            set { _Satzart = GDTMapper.Map(value); }
        }

        /// <summary>
        /// BSNR
        /// </summary>
        public string BSNR
        {
            get { return _BSNR; }
            // Maps with the same arguments that the loader uses for NBSNR, so lookups compare
            // values in the same form.
            set { _BSNR = GDTMapper.Map(value, false, 9); }
        }

        /// <summary>
        /// NBSNR
        /// </summary>
        public List<string> NBSNR { get; set; } = new List<string>();

        /// <summary>
        /// NBSNR-Text
        /// </summary>
        public string NBSNRText { get { return string.Join("; ", NBSNR); } }

        /// <summary>
        /// LANR
        /// </summary>
        public List<string> LANR { get; set; } = new List<string>();

        /// <summary>
        /// LANR
        /// </summary>
        public string LANRText { get { return string.Join("; ", LANR); } }

        /// <summary>
        /// System­inter­nes Feld
        /// </summary>
        public List<string> SysteminternesFeld { get; set; } = new List<string>();
    }
}
