// Stand-in for the sample-prep library's configuration types: the towers and the tray that the
// sampler program editor is given, and the program steps it shows.
namespace Agilent.Analytical.Als.InjectorProgramming
{
    /// <summary>
    /// One injector tower as the sample-prep editor sees it.
    /// </summary>
    public class AlsTowerConfig
    {
        public AlsTowerConfig(bool present, double syringeVolume, string model, int turretMaxSamples, string injectorId)
        {
            Present = present;
            SyringeVolume = syringeVolume;
            Model = model;
            TurretMaxSamples = turretMaxSamples;
            InjectorId = injectorId;
        }

        public bool Present { get; }
        public double SyringeVolume { get; }
        public string Model { get; }
        public int TurretMaxSamples { get; }
        public string InjectorId { get; }
    }

    /// <summary>
    /// The sample tray as the sample-prep editor sees it.
    /// </summary>
    public class AlsTrayConfig
    {
        public AlsTrayConfig(bool present, string model, int positions, bool bcrPresent)
        {
            Present = present;
            Model = model;
            Positions = positions;
            BcrPresent = bcrPresent;
        }

        public bool Present { get; }
        public string Model { get; }
        public int Positions { get; }
        public bool BcrPresent { get; }
    }

    /// <summary>
    /// The towers (front, back) and the tray handed to the sample-prep editor.
    /// </summary>
    public class AlsSamplePrepConfig
    {
        public AlsSamplePrepConfig(AlsTowerConfig[] towers, AlsTrayConfig tray)
        {
            Towers = towers;
            Tray = tray;
        }

        public AlsTowerConfig[] Towers { get; }
        public AlsTrayConfig Tray { get; }
    }

    /// <summary>
    /// One step of a sampler program.
    /// </summary>
    public interface ISamplerCommand
    {
        /// <summary>
        /// The text that shows the step in the program list.
        /// </summary>
        string Description { get; }
    }
}
