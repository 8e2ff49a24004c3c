/*
 * Holds a closing record whose three fields all pass through the single-argument GDTMapper.Map.
 * Nothing here computes or verifies Pruefsumme.
 */
using System;

namespace BRARETIA.IO.GDT
{
    public class KVX9
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }
        public string Version { get { return _Version; } set { _Version = GDTMapper.Map(value); } }
        public string Pruefsumme { get { return _Pruefsumme; } set { _Pruefsumme = GDTMapper.Map(value); } }


        private string _Satzart;
        private string _Version;
        private string _Pruefsumme;

    }
}
