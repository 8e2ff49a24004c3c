/*
 * A class holding only a private get-only TNM string, which its empty constructor leaves null.
 */
namespace BRARETIA.IO.TNM
{
    public class ITNMCodierung
    {
        private string TNM { get; }

        public ITNMCodierung()
        {

        }
    }
}
