namespace ACL.Sys
{
    /// <summary>
    /// Sets up the Aspose products before first use. The licence of the real products is
    /// installed by the host application; this library ships no licence key, so nothing is set
    /// here and the products run as the host has licensed them.
    /// </summary>
    public static class AsposeHelper
    {
        public static void InitCells()
        {
        }

        public static void InitWords()
        {
        }
    }
}
