/*
 * Plain data types for the ALS part of a method. The tray control holds the barcode and mixing
 * options. Each injector control groups its pre-wash, post-wash and sample washes, its pumps, its
 * sample draws and the injection settings. The types hold only public fields and no behavior; the
 * tower and tray method editors read and write them in place.
 */
namespace Agilent.Analytical.WS7890.Client
{
    public class ALSTrayControl
    {
        public bool UseBarcodeReader;
        public ALSSampleBCRHeatingControl BCRHeating;
        public ALSSampleMixingControl Mixing;
    }

    public class ALSSampleBCRHeatingControl
    {
        public bool Enable;
        public double Setpt;
        /// <summary>
        /// Duration, like Time in the mixing control, is unsigned, so it cannot hold a negative
        /// value.
        /// </summary>
        public uint Duration;
    }

    public class ALSSampleMixingControl
    {
        public bool Enable;
        public int Cycles;
        public uint Time;
        public int Speed;
    }

    /// <summary>One tower's injector method. Volumes are percent of the syringe.</summary>
    public class ALSInjectorControl
    {
        public ALSWashControl PreWashA;
        public ALSWashControl PreWashB;
        public ALSWashControl PostWashA;
        public ALSWashControl PostWashB;
        public ALSWashControl SampleWash;
        public ALSWashControl SamplePumps;
        /// <summary>
        /// An array of draws; this type does not fix its length.
        /// </summary>
        public DrawControl[] Sample;
        public ALSInjectionControl Injection;
        /// <summary>
        /// Follows the XmlSerializer convention: injmode is written only while this flag is true.
        /// </summary>
        public bool injmodeSpecified;
        public ALSInjModeEnum injmode;
        /// <summary>
        /// Fan uses OnOffState, so a new instance defaults to On.
        /// </summary>
        public OnOffState Fan;
    }

    public class ALSWashControl
    {
        public int Reps;
        public int Volume;
        public int DrawSpeed;
        public int DispenseSpeed;
        public int ViscosityDelay;
        public int DepthOffset;
    }

    public class DrawControl
    {
        public int Volume;
        public int DrawSpeed;
        public int DispenseSpeed;
        public int ViscosityDelay;
        public int DepthOffset;
        public int Airgap;
        /// <summary>
        /// Follows the XmlSerializer convention: Airgap is written only while this flag is true.
        /// </summary>
        public bool AirgapSpecified;
    }

    public class ALSInjectionControl
    {
        public int LargeVolumeReps;
        public int LargeVolumeDelay;
        public int PreInjectionDwellTime;
        public int PostInjectionDwellTime;
        public int DispenseSpeed;
    }

    /// <summary>
    /// StandardInject, the first member, is the default for a new injmode.
    /// </summary>
    public enum ALSInjModeEnum { StandardInject, SandwichInject2, SandwichInject3, LargeVolume }
}
