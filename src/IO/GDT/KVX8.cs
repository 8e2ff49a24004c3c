/*
 * Holds a mapped Satzart and free-text lines that are stored as given, without mapping.
 */
using System.Collections.Generic;

namespace BRARETIA.IO.GDT
{
    public class KVX8
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }
        public List<string> FreitextList { get; set; } = new();


        private string _Satzart;

    }
}
