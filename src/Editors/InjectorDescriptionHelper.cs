/*
 * Small implementations of three data interfaces, nested as injector info, then inject locations,
 * then injector descriptions. A description holds a settable ID and Name. The location and info
 * types store the array passed to their constructor, and their getters return that same array.
 */
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.Analytical.GC7890.DataHelper
{
    public class InjectorDescriptionHelper : IRCInjectorDescription
    {
        /// <summary>
        /// Both properties can be read and written freely.
        /// </summary>
        public string ID { get; set; }
        public string Name { get; set; }
    }

    public class InjectLocationTypeHelper : IRCInjectLocationType
    {
        public InjectLocationTypeHelper(IRCInjectorDescription[] descriptions)
        {
            InjectorDescriptions = descriptions;
        }

        /// <summary>
        /// The setter is private, so only the constructor assigns the array.
        /// </summary>
        public IRCInjectorDescription[] InjectorDescriptions { get; private set; }
    }

    public class InjectorInfoHelper : IRCInjectorInfo
    {
        public InjectorInfoHelper(IRCInjectLocationType[] locations)
        {
            InjectLocation = locations;
        }

        public IRCInjectLocationType[] InjectLocation { get; private set; }
    }
}

// Namespaces the editors name in using directives; they hold no type the editors use.
namespace Agilent.Analytical.GC7890.Utility { }
namespace Agilent.Analytical.GC7890.Editors { }
namespace ConfigurationPersistence { }
