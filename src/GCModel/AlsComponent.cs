using Agilent.Analytical.AgGCDB;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>The GC's ALS: its fixed and variable configuration and the installed syringes.</summary>
    public class AlsComponent
    {
        public const double SYRINGE_VOLUME_RANGE_MIN = 0.5;

        public AlsComponent(ALSInfo fixedConfig, ALSVariableInfo varConfig)
        {
            AlsConfiguration = fixedConfig;
            AlsVariableConfiguration = varConfig;
        }

        public ALSInfo AlsConfiguration { get; private set; }
        public ALSVariableInfo AlsVariableConfiguration { get; private set; }
        public Syringe FrontSyringe { get; set; }
        public Syringe BackSyringe { get; set; }

        /// <summary>A rover tray is a present tray whose model names it a rover.</summary>
        public bool HasRoverTray()
        {
            ALSTrayInfo tray = AlsConfiguration.Tray;
            return tray != null && tray.Present && tray.Model != null && tray.Model.ToUpperInvariant().Contains("ROVER");
        }

        /// <summary>Only a spot tower reports its syringe carriage.</summary>
        public static bool IsSpotTower(ALSInjectorInfo injector)
        {
            return injector != null && injector.SyringeCarriageSpecified;
        }

        /// <summary>A spot tower offers the solvent wash modes only when it works with the tray.</summary>
        public static bool WashGroupAllowed(ALSInjectorInfo injector)
        {
            return !IsSpotTower(injector) || injector.CompatibleWithTray;
        }

        /// <summary>Only an inventory syringe (Id 1 or more) is locked; no syringe is unlocked.</summary>
        public static bool IsGCSyringeUnlocked(Syringe syringe)
        {
            return syringe == null || syringe.Id <= 0;
        }
    }

    /// <summary>An inlet of the GC; the tower method editor holds one for its injector.</summary>
    public class GCInlet
    {
    }
}
