/*
 * Holds one diagnosis row read by SDICDImporter: the code, its description, a notation, and five
 * flags that are true when the source value was "j".
 */
using Aspose.Cells;
using BRARETIA.Model.Service;
namespace BRARETIA.ICD
{
    public class SDICDEntry
    {
        public string Value;
        public string Meaning;
        public bool Abrechenbar;
        public string Notation;
        public bool Selten;
        public bool Belegt;
        public bool Meldepflicht;
        public bool Besonderheit;
    }
}
