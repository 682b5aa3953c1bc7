// Stand-in for the Easy sample-prep add-on's licensing and editor hooks. The add-on is not
// shipped, so it is never found installed, and the licence check refuses every value.
using System;

namespace Agilent.Analytical.AutomationEngine.SamplePrep
{
    public static class EasySamplePrepLicenseInfo
    {
        /// <summary>
        /// True when the Easy editor's type can be loaded.
        /// </summary>
        public static bool IsEasySamplePrepInstalled
        {
            get { return Type.GetType(EzspUtility.SamplePrepEditControlAQN, false) != null; }
        }

        /// <summary>
        /// The driver data key under which the licence value is stored.
        /// </summary>
        public static string EasySamplePrepLicense
        {
            get { return "EasySamplePrepLicense"; }
        }

        /// <summary>
        /// Stands in for the licence check: no licence can be issued for the stand-in, so every
        /// value is refused.
        /// </summary>
        public static bool IsValidEasySamplePrepLicense(string licenseValue)
        {
            return false;
        }
    }

    public static class EzspUtility
    {
        /// <summary>
        /// The assembly-qualified name of the Easy sample-prep editor control.
        /// </summary>
        public const string SamplePrepEditControlAQN =
            "Agilent.Analytical.AutomationEngine.SamplePrep.EasySamplePrepEditControl, EasySamplePrepEditor";
    }

    /// <summary>
    /// Implemented by the Easy editor, which is given the IDs of the present injectors.
    /// </summary>
    public interface IEzspEditor
    {
        string[] InjectorTypeID { get; set; }
    }
}
