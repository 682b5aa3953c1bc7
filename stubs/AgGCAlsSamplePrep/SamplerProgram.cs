// Stand-in for the standard sampler program editor, which the sample-prep shell loads by its
// assembly-qualified name: it lists the towers and tray it was configured with and the program.
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Agilent.Analytical.Als.InjectorProgramming
{
    public class SamplerProgram : UserControl
    {
        private readonly ListBox m_list = new ListBox();

        public SamplerProgram()
        {
            m_list.Dock = DockStyle.Fill;
            m_list.IntegralHeight = false;
            // Mono draws each item at the bare font height, which cuts off underscores.
            m_list.ItemHeight = m_list.Font.Height + 3;
            Controls.Add(m_list);
        }

        public AlsSamplePrepConfig AlsConfig { get; set; }

        public List<ISamplerCommand> CommandObjectList { get; set; }

        /// <summary>
        /// Fills the list with the present towers, the tray and the program's steps.
        /// </summary>
        public void InitializeFromConfig()
        {
            m_list.Items.Clear();
            if (AlsConfig != null)
            {
                if (AlsConfig.Towers != null)
                    foreach (AlsTowerConfig tower in AlsConfig.Towers)
                        if (tower != null && tower.Present)
                            m_list.Items.Add(string.Format(CultureInfo.CurrentCulture,
                                "{0}: {1}, {2} \u00b5L syringe, {3}-sample turret",
                                tower.InjectorId, tower.Model, tower.SyringeVolume, tower.TurretMaxSamples));
                AlsTrayConfig tray = AlsConfig.Tray;
                if (tray != null && tray.Present)
                    m_list.Items.Add(string.Format(CultureInfo.CurrentCulture,
                        "Tray: {0}, {1} positions, {2}",
                        tray.Model, tray.Positions, tray.BcrPresent ? "barcode reader" : "no barcode reader"));
            }
            int steps = CommandObjectList == null ? 0 : CommandObjectList.Count;
            m_list.Items.Add(string.Format(CultureInfo.CurrentCulture, "Program: {0} step(s)", steps));
            if (CommandObjectList != null)
                foreach (ISamplerCommand command in CommandObjectList)
                    m_list.Items.Add("  " + command.Description);
        }
    }
}
