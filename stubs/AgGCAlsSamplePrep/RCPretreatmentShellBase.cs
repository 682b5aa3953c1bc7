// Stand-in for the host shell of the sample-prep editor: loads the editor by name, and exchanges
// driver data with the host through an in-memory driver data cache with checkout locks.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using Agilent.RapidControl.DataInterfaces;

namespace Agilent.Analytical.Als.InjectorProgramming.Client
{
    public class RCPretreatmentShellBase : UserControl
    {
        protected TraceSource ts;
        protected Control m_samplePrepEditor;
        protected SamplerProgram samplerProgramEditor;
        protected AlsSamplePrepConfig m_alsConfig;

        // The driver data cache of this shell: values by key, and the sequence number of each
        // key that is checked out.
        private readonly Dictionary<string, string> m_driverData = new Dictionary<string, string>();
        private readonly Dictionary<string, int> m_checkedOut = new Dictionary<string, int>();
        private int m_lastSequenceNumber;

        public RCPretreatmentShellBase()
        {
            ts = new TraceSource(GetType().Name);
        }

        /// <summary>
        /// Receives the host's configuration XML; the base shell only traces it.
        /// </summary>
        public virtual void SetConfigSettings(string xml)
        {
            ts.TraceInformation("SetConfigSettings: {0} characters", xml == null ? 0 : xml.Length);
        }

        /// <summary>
        /// Creates the editor named by its assembly-qualified type name and shows it in place of
        /// the previous one.
        /// </summary>
        protected void Initialize(string assemblyQualifiedName)
        {
            Control editor = (Control)Activator.CreateInstance(Type.GetType(assemblyQualifiedName, true));
            editor.Dock = DockStyle.Fill;
            SuspendLayout();
            if (m_samplePrepEditor != null)
            {
                Controls.Remove(m_samplePrepEditor);
                m_samplePrepEditor.Dispose();
            }
            Controls.Add(editor);
            ResumeLayout();
            m_samplePrepEditor = editor;
            samplerProgramEditor = editor as SamplerProgram;
        }

        /// <summary>
        /// Gives the cached value of the key (null when there is none). In checkout mode the key
        /// is locked under a new sequence number, unless it is checked out already; otherwise the
        /// sequence number stays as given.
        /// </summary>
        protected void ddeIF_RequestDriverData(string key, IRCDriverDataOptions options, ref IRCDriverData data, ref int sequenceNumber)
        {
            string value;
            m_driverData.TryGetValue(key, out value);
            if (data == null)
                data = new DriverDataHelper();
            data.DriverData = value;
            if (options.Mode == EDriverDataMode.kRCDriverDataModeCheckout && !m_checkedOut.ContainsKey(key))
            {
                sequenceNumber = ++m_lastSequenceNumber;
                m_checkedOut[key] = sequenceNumber;
            }
        }

        /// <summary>
        /// Stores the value when the key is checked out under the given sequence number.
        /// </summary>
        protected void ddeIF_StoreDriverData(string key, IRCDriverDataOptions options, IRCDriverData data, int sequenceNumber)
        {
            int lockNumber;
            if (m_checkedOut.TryGetValue(key, out lockNumber) && lockNumber == sequenceNumber)
                m_driverData[key] = data.DriverData;
            else
                ts.TraceEvent(TraceEventType.Warning, 0, "StoreDriverData: {0} is not checked out as {1}", key, sequenceNumber);
        }

        /// <summary>
        /// Releases the key's checkout when the sequence number is the one it was given.
        /// </summary>
        protected void ddeIF_UnlockDriverData(string key, IRCDriverDataOptions options, int sequenceNumber)
        {
            int lockNumber;
            if (m_checkedOut.TryGetValue(key, out lockNumber) && lockNumber == sequenceNumber)
                m_checkedOut.Remove(key);
        }
    }

    /// <summary>
    /// The driver data passed between the shell and its host.
    /// </summary>
    public class DriverDataHelper : IRCDriverData
    {
        public string DriverData { get; set; }
    }

    /// <summary>
    /// How driver data is requested: checked out for a change, or read (checkin).
    /// </summary>
    public class DriverDataOptionsHelper : IRCDriverDataOptions
    {
        public DriverDataOptionsHelper(EDriverDataMode mode, EDriverDataScope scope)
        {
            Mode = mode;
            Scope = scope;
        }

        public EDriverDataMode Mode { get; }
        public EDriverDataScope Scope { get; }
    }
}
