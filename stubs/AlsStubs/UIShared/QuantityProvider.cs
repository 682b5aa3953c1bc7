// Stand-in for the shared UI library's QuantityProvider (Agilent.Analytical.UIShared): binds text boxes
// and SetpointAndActual controls to numbers, with limits, display scaling and validation marks.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    /// <summary>
    /// A control shows its raw value times the display multiplier plus the display offset. Limits are
    /// kept in raw units. Disabled controls are not checked (their values are not in use).
    /// </summary>
    public class QuantityProvider : Component
    {
        private class Binding
        {
            public UnitsTypes UnitsType = UnitsTypes.Generic;
            public double? Minimum;
            public double? Maximum;
            public double Multiplier = 1;
            public double Offset = 0;
            public string NumericFormat = "G";
            public bool ProhibitDecimal;
            public bool Hooked;
        }

        private readonly Dictionary<Control, Binding> m_bindings = new Dictionary<Control, Binding>();
        private bool m_started;
        private ErrorProvider m_errors;
        private ToolTip m_tools;
        private bool m_ownErrors;
        private bool m_ownTools;

        public QuantityProvider(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public event EventHandler<EventArgs> StateChanged;

        /// <summary>
        /// Marks bad entries; one is made on first use when none is set.
        /// </summary>
        public ErrorProvider Errors
        {
            get
            {
                if (m_errors == null)
                {
                    m_errors = new ErrorProvider();
                    m_errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                    m_ownErrors = true;
                }
                return m_errors;
            }
            set { m_errors = value; m_ownErrors = false; }
        }

        /// <summary>
        /// Shows the display units; one is made on first use when none is set.
        /// </summary>
        public ToolTip Tools
        {
            get
            {
                if (m_tools == null)
                {
                    m_tools = new ToolTip();
                    m_ownTools = true;
                }
                return m_tools;
            }
            set { m_tools = value; m_ownTools = false; }
        }

        public void SetA0_UnitsType(Control control, UnitsTypes unitsType)
        {
            Bind(control).UnitsType = unitsType;
        }

        public void SetMinimumValue(Control control, double value)
        {
            Bind(control).Minimum = value;
        }

        public void SetMaximumValue(Control control, double value)
        {
            Bind(control).Maximum = value;
        }

        public void SetRange(Control control, double min, double max)
        {
            Binding binding = Bind(control);
            binding.Minimum = min;
            binding.Maximum = max;
        }

        public void SetProhibitDecimal(Control control, bool prohibit)
        {
            Bind(control).ProhibitDecimal = prohibit;
        }

        public void SetNumericFormat(Control control, string format)
        {
            Bind(control).NumericFormat = string.IsNullOrEmpty(format) ? "G" : format;
        }

        /// <summary>
        /// The units are shown as the tool tip of the entry, never in its text.
        /// </summary>
        public void SetDisplayUnits(Control control, string units)
        {
            Bind(control);
            Tools.SetToolTip(EntryOf(control), units);
        }

        public void SetDisplayMultiplier(Control control, double multiplier)
        {
            Bind(control).Multiplier = multiplier;
        }

        public void SetDisplayOffset(Control control, double offset)
        {
            Bind(control).Offset = offset;
        }

        /// <summary>
        /// Shows raw x multiplier + offset: in the numeric format in a text box, as the Setpoint of a
        /// SetpointAndActual. A marked entry is checked again.
        /// </summary>
        public void SetRawValue(Control control, double raw)
        {
            Binding binding = Bind(control);
            double shown = Tidy(raw * binding.Multiplier + binding.Offset);
            SetpointAndActual spact = control as SetpointAndActual;
            if (spact != null)
                spact.Setpoint = shown;
            else
                control.Text = shown.ToString(binding.NumericFormat, CultureInfo.CurrentCulture);

            if (m_errors != null && m_errors.GetError(control).Length > 0)
            {
                Check(control, binding);
                OnStateChanged();
            }
        }

        /// <summary>
        /// (shown - offset) / multiplier; an empty or bad entry gives 0.
        /// </summary>
        public double GetRawValue(Control control)
        {
            Binding binding;
            if (!m_bindings.TryGetValue(control, out binding))
                binding = new Binding();
            double shown;
            return TryParse(EntryOf(control).Text, out shown) ? Tidy((shown - binding.Offset) / binding.Multiplier) : 0;
        }

        /// <summary>
        /// Hooks every bound control (and any bound later) so that leaving it checks its entry.
        /// </summary>
        public void StartupBinding()
        {
            m_started = true;
            foreach (KeyValuePair<Control, Binding> pair in m_bindings)
                Hook(pair.Key, pair.Value);
        }

        /// <summary>
        /// Checks every bound entry, marks or clears each, raises StateChanged and returns whether all
        /// are good.
        /// </summary>
        public bool AreOK()
        {
            bool ok = true;
            foreach (KeyValuePair<Control, Binding> pair in m_bindings)
                ok &= Check(pair.Key, pair.Value);
            OnStateChanged();
            return ok;
        }

        protected virtual void OnStateChanged()
        {
            EventHandler<EventArgs> handler = StateChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_ownErrors)
                    m_errors.Dispose();
                if (m_ownTools)
                    m_tools.Dispose();
            }
            base.Dispose(disposing);
        }

        private Binding Bind(Control control)
        {
            Binding binding;
            if (!m_bindings.TryGetValue(control, out binding))
            {
                binding = new Binding();
                m_bindings.Add(control, binding);
                if (m_started)
                    Hook(control, binding);
            }
            return binding;
        }

        private void Hook(Control control, Binding binding)
        {
            if (binding.Hooked)
                return;
            binding.Hooked = true;
            // A bad entry cancels the validation, so its Validated does not follow and the
            // container's ValidateChildren reports it.
            EntryOf(control).Validating += delegate(object sender, CancelEventArgs e)
            {
                e.Cancel = !Check(control, binding);
                OnStateChanged();
            };
        }

        /// <summary>
        /// Marks the control when its entry is not a number, has decimals where they are prohibited,
        /// or is out of range; clears the mark otherwise. Returns whether the entry is good.
        /// </summary>
        private bool Check(Control control, Binding binding)
        {
            string error = IsChecked(EntryOf(control)) ? ErrorOf(control, binding) : string.Empty;
            if (error.Length > 0 || m_errors != null)
                Errors.SetError(control, error);
            return error.Length == 0;
        }

        /// <summary>Disabled entries, and entries hidden in a window that is shown, are not checked.</summary>
        private static bool IsChecked(Control entry)
        {
            Control top = entry;
            while (top.Parent != null)
                top = top.Parent;
            return entry.Enabled && (entry.Visible || !top.Visible);
        }

        private string ErrorOf(Control control, Binding binding)
        {
            double shown;
            if (!TryParse(EntryOf(control).Text, out shown))
                return "Enter a number.";
            if (binding.ProhibitDecimal && shown != Math.Round(shown))
                return "Enter a whole number.";

            // The limits in display units, narrowed by a SetpointAndActual's own setpoint range.
            double lo = double.NegativeInfinity, hi = double.PositiveInfinity;
            if (binding.Minimum.HasValue)
                lo = Tidy(binding.Minimum.Value * binding.Multiplier + binding.Offset);
            if (binding.Maximum.HasValue)
                hi = Tidy(binding.Maximum.Value * binding.Multiplier + binding.Offset);
            if (lo > hi)
            {
                double swap = lo;
                lo = hi;
                hi = swap;
            }
            SetpointAndActual spact = control as SetpointAndActual;
            if (spact != null)
            {
                lo = Math.Max(lo, spact.SetpointMinimum);
                hi = Math.Min(hi, spact.SetpointMaximum);
            }

            if (shown >= lo - Slack(lo) && shown <= hi + Slack(hi))
                return string.Empty;
            if (double.IsInfinity(lo) || lo <= double.MinValue)
                return string.Format(CultureInfo.CurrentCulture, "Enter a value of at most {0}.", hi);
            if (double.IsInfinity(hi) || hi >= double.MaxValue)
                return string.Format(CultureInfo.CurrentCulture, "Enter a value of at least {0}.", lo);
            return string.Format(CultureInfo.CurrentCulture, "Enter a value from {0} to {1}.", lo, hi);
        }

        /// <summary>
        /// The text box whose text holds the entry: a SetpointAndActual's setpoint box, else the
        /// control itself.
        /// </summary>
        private static Control EntryOf(Control control)
        {
            SetpointAndActual spact = control as SetpointAndActual;
            return spact != null ? spact.SetpointBox : control;
        }

        private static bool TryParse(string text, out double value)
        {
            return double.TryParse(text.Trim(), NumberStyles.Float | NumberStyles.AllowThousands,
                CultureInfo.CurrentCulture, out value) && !double.IsNaN(value) && !double.IsInfinity(value);
        }

        /// <summary>
        /// Drops the binary noise of scaling (0.29 / 0.01 gives 28.999999999999996), since callers
        /// cast raw values to int.
        /// </summary>
        private static double Tidy(double value)
        {
            return Math.Abs(value) < 1e15 ? Math.Round(value, 9) : value;
        }

        private static double Slack(double limit)
        {
            return double.IsInfinity(limit) ? 0 : 1e-9 * Math.Max(1, Math.Abs(limit));
        }
    }
}
