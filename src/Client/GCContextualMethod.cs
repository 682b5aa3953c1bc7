using System.Xml.Serialization;

namespace Agilent.Analytical.WS7890.Client
{
    /// <summary>
    /// The GC's configuration, its method and the method supplement as one XML document: the
    /// editors read and write these, and the sample-prep editor parses the same XML.
    /// </summary>
    public class GCContextualMethod
    {
        public GCConfigurationDocument configuration;
        public GCMethod method;
        public MethodSupplement supplement;
    }

    public class GCConfigurationDocument
    {
        public GCConfiguration GCConfiguration;
    }

    public class GCConfiguration
    {
        public GCFixedConfiguration Fixed;
        public GCVariableConfiguration Variable;
    }

    /// <summary>
    /// What the instrument reports of itself: model number, serial number and the ALS hardware.
    /// </summary>
    public class GCFixedConfiguration
    {
        public string ModelNumber;
        public string SerialNumber;
        public ALSInfo ALS;
    }

    public class GCVariableConfiguration
    {
        public ALSVariableInfo ALS;
    }

    public class GCMethod
    {
        /// <summary>Run time in minutes.</summary>
        public double RunTime;
        public ALSSamplerControl Sampler;
    }

    public class ALSSamplerControl
    {
        public ALSInjectorControl FrontInjector;
        public ALSInjectorControl BackInjector;
        public ALSTrayControl Tray;
    }

    public class MethodSupplement
    {
        // Both spellings are in use; each pair is one value.
        public enum OverlappedInjectionMode { Off, Immediate, Delayed, NONE = Off, IMMEDIATE = Immediate, DELAYED = Delayed }

        public OverlappedInjectionMode overlappedInjectionMode;
        /// <summary>Minutes: negative before the end of the run, positive after it.</summary>
        public double overlappedInjectionDelay;
        public string InjectorID;
        public SequenceAction AlsErrorAction;
    }

    public enum SequenceAction { pause, skip, abort, PAUSE = pause, SKIP = skip, ABORT = abort }

    public class StatusEx
    {
        public GCStatus status;
    }

    public class GCStatus
    {
        public ALSStatus ALS;
    }

    public class ALSStatus
    {
        public bool TrayChillerActualSpecified;
        public double TrayChillerActual;
        public bool BarcodeHeaterActualSpecified;
        public double BarcodeHeaterActual;
    }
}
