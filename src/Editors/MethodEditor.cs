using System.Collections.Generic;
using Agilent.Analytical.AgGCDB;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890
{
    /// <summary>
    /// The host's side of the editors: it owns the GC being edited, takes syringe requests from
    /// the configuration editors and keeps editor settings for the program's run.
    /// </summary>
    public class MethodEditor
    {
        public static readonly EditorSettings Settings = new EditorSettings();

        private readonly GasChromatograph m_GC;

        public MethodEditor(GasChromatograph gc)
        {
            m_GC = gc;
        }

        /// <summary>
        /// Puts the syringe in the GC's slot for its location (1 front, 2 back), where the tower
        /// method editors read it on ConsumablesChanged.
        /// </summary>
        public void HandleSetSyringeRequest(Syringe syringe)
        {
            if (syringe.Location == 1)
                m_GC.ALS.FrontSyringe = syringe;
            else
                m_GC.ALS.BackSyringe = syringe;
        }

        /// <summary>
        /// Online, the actual and the headers are shown; offline, the setpoint alone.
        /// </summary>
        public void SetActualsLookAndFeel(bool isOnline, SetpointAndActual[] controls, QuantityProvider qtyProvider)
        {
            foreach (SetpointAndActual control in controls)
            {
                control.ActualTurnedOn = isOnline;
                control.ShowActualHeader = isOnline;
                control.ShowHeaders = isOnline;
            }
        }

        /// <summary>Values kept by key for the program's run.</summary>
        public class EditorSettings
        {
            private readonly Dictionary<string, object> m_values = new Dictionary<string, object>();

            public T GetValue<T>(string key, T defaultValue)
            {
                object value;
                return key != null && m_values.TryGetValue(key, out value) ? (T)value : defaultValue;
            }

            public void SetValue<T>(string key, T value)
            {
                m_values[key] = value;
            }
        }
    }
}
