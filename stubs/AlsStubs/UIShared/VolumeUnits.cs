// Stand-in for the shared UI library's volume units (Agilent.Analytical.UIShared.Units.VolumeUnits):
// volumes in microliters as display text.
using System.Globalization;

namespace Agilent.Analytical.UIShared.Units
{
    public static class VolumeUnits
    {
        /// <summary>
        /// The volume in microliters as text, e.g. "10 uL", or "10" without units.
        /// </summary>
        public static string FormatDisplay(double value, bool withUnits)
        {
            string text = value.ToString("G", CultureInfo.CurrentCulture);
            return withUnits ? text + " " + u18N.microLiters : text;
        }
    }
}
