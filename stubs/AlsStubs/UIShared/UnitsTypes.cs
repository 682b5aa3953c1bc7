// Stand-in for the shared UI library's kinds of quantity (Agilent.Analytical.UIShared.UnitsTypes):
// the values the editors' designers give the quantity provider.
namespace Agilent.Analytical.UIShared
{
    public enum UnitsTypes
    {
        Generic,
        NUMBER,
        STime_Seconds,
        TIME,
        Temperature,
        TimeInterval,
        VOLUME,
        Volume
    }
}
