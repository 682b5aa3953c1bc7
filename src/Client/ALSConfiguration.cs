/*
 * Plain data types that hold the ALS configuration in two halves. The fixed half is what the
 * instrument reports: the injectors' presence, model and firmware, syringe details, and whether
 * the tray and barcode reader are there. The variable half holds the editable settings: syringe
 * volume and wash mode per injector, plus barcode and chiller settings for the tray. The types
 * hold only public fields and no behavior; the editors read and write these fields directly.
 */
namespace Agilent.Analytical.WS7890.Client
{
    /// <summary>Fixed (read-only) ALS configuration, as the firmware reports it.</summary>
    public class ALSInfo
    {
        /// <summary>
        /// Either injector or the tray may be null; the host's AddTower checks for that before
        /// building an editor.
        /// </summary>
        public ALSInjectorInfo FrontInjector;
        public ALSInjectorInfo BackInjector;
        public ALSTrayInfo Tray;
    }

    public class ALSInjectorInfo
    {
        public bool Present;
        public string Model;
        public string FirmwareRev;
        public bool CompatibleWithTray;
        public int TurretMaxSamples;
        public double SyringeVolume;
        /// <summary>
        /// Follows the XmlSerializer convention: SyringeCarriage is written only while this flag is
        /// true.
        /// </summary>
        public bool SyringeCarriageSpecified;
        public SyringeCarriageEnum SyringeCarriage;
    }

    /// <summary>
    /// Its first member, Fixed, is the default value of a new field.
    /// </summary>
    public enum SyringeCarriageEnum { Fixed, Moving }

    public class ALSTrayInfo
    {
        public bool Present;
        public bool BCRPresent;
        public string Model;
        public string FirmwareRev;
        public int Positions;
    }

    /// <summary>Variable (editable) ALS configuration.</summary>
    public class ALSVariableInfo
    {
        public ALSInjectorVariableInfo FrontInjector;
        public ALSInjectorVariableInfo BackInjector;
        public ALSVariableInfoTray Tray;
    }

    public class ALSInjectorVariableInfo
    {
        public double SyringeVolume;
        /// <summary>
        /// Follows the XmlSerializer convention: SyringeVolume is written only while this flag is
        /// true.
        /// </summary>
        public bool SyringeVolumeSpecified;
        public InjectorSampleMode SolventMode;
    }

    /// <summary>
    /// The first member is the default for a new SolventMode.
    /// </summary>
    public enum InjectorSampleMode { singleWashDoubleReplicate, doubleWashDoubleReplicate, doubleWashQuadrupleReplicate }

    public class ALSVariableInfoTray
    {
        /// <summary>
        /// The barcode reader settings live in the variable half, while BCRPresent in the fixed
        /// half decides whether they are edited.
        /// </summary>
        public ALSBarcodeReaderInfo BarcodeReader;
        public ALSTrayChillerInfo TrayChiller;
    }

    public class ALSBarcodeReaderInfo
    {
        public ALSBarcodeSymEnum BCRSymbol;
        public OnOffState EnableChecksum;
    }

    /// <summary>The order is that of the symbology combo boxes, which cast their index to it.</summary>
    public enum ALSBarcodeSymEnum { All, Code39, Code128, Matrix2of5, Standard2of5, Interleaved2of5, UPCA, EAN13, EAN8, UPCE }

    /// <summary>
    /// On comes first, so a field that is never set reads as On.
    /// </summary>
    public enum OnOffState { On, Off }

    public class ALSTrayChillerInfo
    {
        public OnOffState Enable;
        /// <summary>
        /// TargetTemp and ErrorBand are whole numbers.
        /// </summary>
        public int TargetTemp;
        public int ErrorBand;
    }
}
