// Stand-in for the shared UI library's strings (Agilent.Analytical.UIShared.u18N), in plain English.
namespace Agilent.Analytical.UIShared
{
    public static class u18N
    {
        /// <summary>Heading of the single injector group.</summary>
        public static readonly string INJECTOR = "Injector";
        /// <summary>Notice shown when no injector or tray is installed.</summary>
        public static readonly string NO_INJECTORS = "No injectors installed";
        /// <summary>Items of the ALS error action combo, in the order pause, skip, abort.</summary>
        public static readonly string ALS_ERROR_PAUSE = "Pause";
        public static readonly string ALS_ERROR_SKIP = "Skip";
        public static readonly string ALS_ERROR_ABORT = "Abort";
        /// <summary>Name of the external injection source.</summary>
        public static readonly string GC_External = "External";
        /// <summary>Display units.</summary>
        public static readonly string second = "sec";
        public static readonly string MICROLITERS_PER_MIN = "uL/min";
        /// <summary>Appended after a volume and a space.</summary>
        public static readonly string microLiters = "uL";
    }
}
