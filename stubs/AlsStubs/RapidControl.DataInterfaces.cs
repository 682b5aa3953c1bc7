// Stand-in for the host's data interfaces (Agilent.RapidControl.DataInterfaces): only the members
// the controls and the sample-prep shell use.
namespace Agilent.RapidControl.DataInterfaces
{
    public interface IRCInjectorDescription
    {
        string ID { get; set; }
        string Name { get; set; }
    }

    public interface IRCInjectLocationType
    {
        IRCInjectorDescription[] InjectorDescriptions { get; }
    }

    public interface IRCInjectorInfo
    {
        IRCInjectLocationType[] InjectLocation { get; }
    }

    public interface IRCDriverData
    {
        string DriverData { get; set; }
    }

    public interface IRCDriverDataOptions
    {
        EDriverDataMode Mode { get; }
        EDriverDataScope Scope { get; }
    }

    public enum EDriverDataMode { kRCDriverDataModeCheckout, kRCDriverDataModeCheckin }

    public enum EDriverDataScope { kRCDriverDataScopeData }
}
