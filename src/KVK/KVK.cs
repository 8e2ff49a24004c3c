/*
 * CTGeraet pairs a Dll name with a UInt16 Port. The delegate receives a terminal string and an
 * EGKarte.
 */
using System;
using System.Net.Sockets;
using BRARETIA.KVK;

namespace BRARETIA.KVK
{
    public struct CTGeraet
    {
        public string Dll;
        public UInt16 Port;
    }

    public delegate void KarteEingelegtHandler(string terminal, BRARETIA.eGK.EGKarte karte);
}
