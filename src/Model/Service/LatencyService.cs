using System.Drawing;

namespace BRARETIA.Model.Service
{
    /// <summary>
    /// Hilfsfunktionen der Latenz-Statistik (LatencyGroup).
    /// </summary>
    public static class LatencyService
    {
        /// <summary>
        /// Ampelfarbe einer Latenz in Millisekunden: bis 250 ms grün, bis 1000 ms gelb, darüber rot.
        /// </summary>
        public static Color MapToColor(int latency)
        {
            if (latency <= 250) return Color.Green;
            if (latency <= 1000) return Color.Yellow;
            return Color.Red;
        }
    }
}
