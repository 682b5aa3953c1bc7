/*
 * Hosts a sample-prep program editor inside a driver data shell. SetConfigSettings picks the
 * editor type by license, adjusts message handling on its grid and tab controls, and deserializes
 * the GC method XML. It turns the XML's ALS configuration into front and back tower configs and a
 * tray config, which the editor then initializes from. ReadValue and WriteValue reach the shell's
 * driver data cache, and ReadValue supplies the license string that SetConfigSettings checks.
 * Painting is traced with timestamps.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.Als.InjectorProgramming.Client;
using Agilent.Analytical.AutomationEngine.SamplePrep;
using Agilent.Analytical.Als.InjectorProgramming;
using Agilent.RapidControl.DataInterfaces;

namespace Agilent.Analytical.GC7890.Als
{
	public class RCPretreatmentEditor : RCPretreatmentShellBase
	{
        /// <summary>
        /// Win32 call. With a null rectangle it validates the window's whole client area, which
        /// clears its pending paint.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern bool ValidateRect(IntPtr hwnd, IntPtr lpRect);

        private GCContextualMethod m_gcConfig;

        public RCPretreatmentEditor() : base()
        {
            Paint += RCPretreatmentEditor_Paint;
        }
        /// <summary>
        /// Prefixes a trace message with the wall-clock time to the millisecond, for example
        /// "14:03:07.125 Paint: …".
        /// </summary>
        string atTime(string description)
        {
            return string.Format("{0:HH:mm:ss.fff} {1}", DateTime.Now, description);
        }
        /// <summary>
        /// Traces each paint, then validates the parent window given by CreateParams.Parent.
        /// </summary>
        void RCPretreatmentEditor_Paint(object sender, PaintEventArgs e)
        {
            ts.TraceInformation(atTime("Paint: " + e.ClipRectangle));
            ValidateRect(CreateParams.Parent, IntPtr.Zero);
        }
        /// <summary>
        /// Walks the control tree depth first. Grids and tab controls get the fix and their
        /// children are not visited, while every other control is searched through its children.
        /// </summary>
        void DoFixControlMessageHandling(Control ctrl)
        {
            if (ctrl is DataGridView || 
                ctrl is System.Windows.Forms.TabControl ||
                ctrl is DevExpress.XtraTab.XtraTabControl)      // OCA 19206
                Agilent.Analytical.UIShared.Utility.FixControlMessageHandling(ctrl);
            else
                foreach (Control child in ctrl.Controls)
                    DoFixControlMessageHandling(child);
        }
        /// <summary>
        /// implements service IRCDriverDataSetXML
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        public override void SetConfigSettings(string xmlConfigSettings)
        {
            ts.TraceInformation(atTime("SetConfigSettings"));

            // Null or empty settings leave the editor uninitialized.
            if (string.IsNullOrEmpty(xmlConfigSettings))
                return;

            // The Easy Sample Prep editor is used only when it is installed and the license read
            // from driver data passes validation. Otherwise the standard SamplerProgram editor is
            // loaded by its assembly-qualified type name.
            if (EasySamplePrepLicenseInfo.IsEasySamplePrepInstalled)
            {
                string secretKey = ReadValue(EasySamplePrepLicenseInfo.EasySamplePrepLicense);
                if (EasySamplePrepLicenseInfo.IsValidEasySamplePrepLicense(secretKey))
                    base.Initialize(EzspUtility.SamplePrepEditControlAQN);
                else
                    base.Initialize("Agilent.Analytical.Als.InjectorProgramming.SamplerProgram, AgGCAlsSamplePrep");
            }
            else
                base.Initialize("Agilent.Analytical.Als.InjectorProgramming.SamplerProgram, AgGCAlsSamplePrep");

            // Applied to the editor right after Initialize has chosen it.
            DoFixControlMessageHandling(m_samplePrepEditor);
            m_gcConfig = Utility.GetFromXml<GCContextualMethod>(xmlConfigSettings);
            // A failed deserialization shows a message and stops after the editor has been created
            // but before any configuration reaches it.
            if (m_gcConfig == null)
            {
                System.Windows.Forms.MessageBox.Show("Null configuration!");
                return;
            }
            // Index 0 is the front tower and index 1 the back. A side missing from the fixed or
            // the variable part becomes a not-present placeholder with zero volume and no model.
            AlsTowerConfig[] injectors = new AlsTowerConfig[2];
            if (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector != null &&
                m_gcConfig.configuration.GCConfiguration.Variable.ALS.FrontInjector != null)
                injectors[0] = new AlsTowerConfig(
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Present,
                    m_gcConfig.configuration.GCConfiguration.Variable.ALS.FrontInjector.SyringeVolume,
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Model,
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.TurretMaxSamples,
                    "GC_Front");
            else
                injectors[0] = new AlsTowerConfig(false, 0, null, 0, string.Empty);
            if (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector != null &&
                m_gcConfig.configuration.GCConfiguration.Variable.ALS.BackInjector != null)
                injectors[1] = new AlsTowerConfig(
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present,
                    m_gcConfig.configuration.GCConfiguration.Variable.ALS.BackInjector.SyringeVolume,
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Model,
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.TurretMaxSamples,
                    "GC_Back");
            else
                injectors[1] = new AlsTowerConfig(false, 0, null, 0, string.Empty);
            AlsTrayConfig tray;
            // The tray uses only the fixed configuration.
            if (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray != null)
                tray = new AlsTrayConfig(
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Present,
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Model,
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.Positions,
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.Tray.BCRPresent);
            else
                tray = new AlsTrayConfig(false, null, 0, false);

            // IDs are listed only for present injectors. For example, if only the back injector is
            // present, the list is {"GC_Back"}.
            IEzspEditor iee = samplerProgramEditor as IEzspEditor;
            if (iee != null)
            {
                System.Collections.Generic.List<string> injectorIds = new System.Collections.Generic.List<string>();
                if (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector != null &&
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Present)
                    injectorIds.Add("GC_Front");
                if (m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector != null &&
                    m_gcConfig.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present)
                    injectorIds.Add("GC_Back");
                iee.InjectorTypeID = new string[injectorIds.Count];
                injectorIds.CopyTo(iee.InjectorTypeID);
            }
            // The configuration and an empty command list must be set before InitializeFromConfig.
            // The configuration is also kept in m_alsConfig.
            samplerProgramEditor.AlsConfig = m_alsConfig = new AlsSamplePrepConfig(injectors, tray);
            samplerProgramEditor.CommandObjectList = new System.Collections.Generic.List<ISamplerCommand>();
            samplerProgramEditor.InitializeFromConfig();
            ts.TraceInformation(atTime("SetConfigSettings exit"));
        }

        /// <summary>
        /// Writes a value to the driver data cache.
        /// </summary>
        /// <param name="key">the key to use</param>
        /// <param name="value">the value to write</param>
        public void WriteValue(string key, string value)
        {
            // Checks the entry out, replaces its data and stores it under the sequence number the
            // request returned, then unlocks it with that same number.
            IRCDriverData oldData = new DriverDataHelper();
            IRCDriverDataOptions sendOptions = new DriverDataOptionsHelper(Agilent.RapidControl.DataInterfaces.EDriverDataMode.kRCDriverDataModeCheckout,
                                                                            Agilent.RapidControl.DataInterfaces.EDriverDataScope.kRCDriverDataScopeData);
            int sequenceNbr = -1;

            ddeIF_RequestDriverData(key, sendOptions, ref oldData, ref sequenceNbr);
            oldData.DriverData = value;
            ddeIF_StoreDriverData(key, sendOptions, oldData, sequenceNbr);
            ddeIF_UnlockDriverData(key, sendOptions, sequenceNbr);
        }
        /// <summary>
        /// Reads a value from the driver data cache.
        /// </summary>
        /// <param name="key">the key to read</param>
        /// <returns>value from the cache</returns>
        public string ReadValue(string key)
        {
            // Requests the entry in check-in mode and returns its data, or null when the entry has
            // none.
            IRCDriverData oldData = new DriverDataHelper();
            IRCDriverDataOptions sendOptions = new DriverDataOptionsHelper(Agilent.RapidControl.DataInterfaces.EDriverDataMode.kRCDriverDataModeCheckin,
                                                                            Agilent.RapidControl.DataInterfaces.EDriverDataScope.kRCDriverDataScopeData);
            int sequenceNbr = -1;

            ddeIF_RequestDriverData(key, sendOptions, ref oldData, ref sequenceNbr);
            if (oldData.DriverData != null)
            {
                return oldData.DriverData;
            }
            return null;
        }
	}
}
