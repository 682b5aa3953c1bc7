using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.Als;
using Agilent.Analytical.GC7890.DataHelper;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// The GC that is loaded, made from its contextual method (configuration, method and
    /// supplement). The editors read and write through it.
    /// </summary>
    public class GasChromatograph
    {
        /// <summary>The GC made last; Utility.IsGCModelNumber answers for its model.</summary>
        public static GasChromatograph Loaded { get; private set; }

        public GasChromatograph(GCContextualMethod contextualMethod)
        {
            ContextualMethod = contextualMethod;
            GCConfiguration config = contextualMethod.configuration.GCConfiguration;
            if (config.Fixed.ALS != null)
                ALS = new AlsComponent(config.Fixed.ALS, config.Variable == null ? null : config.Variable.ALS);
            Loaded = this;
        }

        public GCContextualMethod ContextualMethod { get; private set; }

        /// <summary>Null when the GC has no ALS.</summary>
        public AlsComponent ALS { get; private set; }

        public string ModelNumber
        {
            get { return ContextualMethod.configuration.GCConfiguration.Fixed.ModelNumber; }
        }

        public string GCSerialNumber
        {
            get { return ContextualMethod.configuration.GCConfiguration.Fixed.SerialNumber; }
        }

        /// <summary>The method's run time in minutes.</summary>
        public double RunTime()
        {
            return ContextualMethod.method.RunTime;
        }

        /// <summary>
        /// Lists the present injectors as the injection sources of one location, with the IDs
        /// that the sample-prep editor uses.
        /// </summary>
        public void GetInjectorInfo(out IRCInjectorInfo injectorInfo)
        {
            var descriptions = new System.Collections.Generic.List<IRCInjectorDescription>();
            if (ALS != null && ALS.AlsConfiguration.FrontInjector != null && ALS.AlsConfiguration.FrontInjector.Present)
                descriptions.Add(new InjectorDescriptionHelper { ID = "GC_Front", Name = i18N.labelFrontInjector });
            if (ALS != null && ALS.AlsConfiguration.BackInjector != null && ALS.AlsConfiguration.BackInjector.Present)
                descriptions.Add(new InjectorDescriptionHelper { ID = "GC_Back", Name = i18N.labelBackInjector });
            injectorInfo = new InjectorInfoHelper(new IRCInjectLocationType[] { new InjectLocationTypeHelper(descriptions.ToArray()) });
        }
    }
}
