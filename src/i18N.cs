/*
 * Holds the constant texts that the ALS editors show. Names starting with FMT_ are composite
 * format strings that take one argument, and names starting with BCR_ are the symbology combo
 * items.
 */
namespace Agilent.Analytical.GC7890.Als
{
    /// <summary>Texts the ALS editors show.</summary>
    public static class i18N
    {
        public const string labelFrontInjector = "Front Injector";
        public const string labelBackInjector = "Back Injector";
        public const string labelALS = "ALS";
        /// <summary>
        /// The tests fill {0} with Environment.NewLine, so the warning begins on a new line.
        /// </summary>
        public const string FMT_WarnSyringeReplaced = "{0}Warning: the syringe was replaced; its volume differs from the configured one.";
        public const string FMT_CancelSyringeLockQuery = "Install this syringe and lock the syringe volume to it?{0}The volume can then only be changed by installing another syringe.";
        public const string FMT_SyringeSize = "Syringe size: {0}";
        /// <summary>
        /// The BCR_ texts map one to one, in order, onto the members of ALSBarcodeSymEnum.
        /// </summary>
        public const string BCR_ALL = "All";
        public const string BCR_39 = "Code 39";
        public const string BCR_C128 = "Code 128";
        public const string BCR_M_25 = "Matrix 2 of 5";
        public const string BCR_ST_25 = "Standard 2 of 5";
        public const string BCR_I_25 = "Interleaved 2 of 5";
        public const string BCR_UPCA = "UPC-A";
        public const string BCR_EAN13 = "EAN-13";
        public const string BCR_EAN8 = "EAN-8";
        public const string BCR_UPCE = "UPC-E";
        /// <summary>
        /// Unit and limit labels shown beside values.
        /// </summary>
        public const string valueMax = "Max";
        public const string labelMm = "mm";
        public const string labelSec = "sec";
    }
}
