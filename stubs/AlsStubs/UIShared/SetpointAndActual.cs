// Stand-in for the shared UI library's SetpointAndActual (Agilent.Analytical.UIShared): a setpoint
// box and an actual reading side by side, each with an optional header above.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Agilent.Analytical.UIShared
{
    public class SetpointAndActual : UserControl
    {
        private const int Gap = 4;

        private readonly Label lblSetpointHeader = new Label();
        private readonly Label lblActualHeader = new Label();
        private readonly TextBox txtSetpoint = new TextBox();
        private readonly Label lblActual = new Label();

        private double m_actual;
        private bool m_hasActual;
        private bool m_actualTurnedOn;
        private bool m_setpointTurnedOn = true;
        private bool m_showHeaders = true;
        private bool m_showActualHeader = true;
        private string m_setpointFormat = "G";

        public SetpointAndActual()
        {
            lblSetpointHeader.Text = "Setpoint";
            lblActualHeader.Text = "Actual";
            lblActual.TextAlign = ContentAlignment.MiddleLeft;
            txtSetpoint.Text = "0";
            Controls.Add(lblSetpointHeader);
            Controls.Add(txtSetpoint);
            Controls.Add(lblActualHeader);
            Controls.Add(lblActual);
            SetpointMinimum = double.MinValue;
            SetpointMaximum = double.MaxValue;
            Size = new Size(160, 42);
        }

        /// <summary>
        /// The setpoint box, which the quantity provider validates and gives the display units.
        /// </summary>
        internal TextBox SetpointBox
        {
            get { return txtSetpoint; }
        }

        /// <summary>
        /// The number in the setpoint box; an empty or bad entry reads as 0.
        /// </summary>
        public double Setpoint
        {
            get
            {
                double value;
                return double.TryParse(txtSetpoint.Text.Trim(), NumberStyles.Float | NumberStyles.AllowThousands,
                    CultureInfo.CurrentCulture, out value) ? value : 0;
            }
            set { txtSetpoint.Text = value.ToString(m_setpointFormat, CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// The reading. It counts as had (HasActual) only when it is given while the actual is
        /// turned on, so the designer's initial 0 (set before ActualTurnedOn) is not a reading.
        /// </summary>
        public double Actual
        {
            get { return m_actual; }
            set
            {
                m_actual = value;
                if (m_actualTurnedOn)
                    m_hasActual = true;
                ShowActual();
            }
        }

        public bool HasActual
        {
            get { return m_hasActual; }
        }

        /// <summary>
        /// The setpoint range of the control itself; the quantity provider checks entries against it
        /// as well as against its own limits.
        /// </summary>
        public double SetpointMinimum { get; set; }

        public double SetpointMaximum { get; set; }

        public void SetSetpointRange(double min, double max)
        {
            SetpointMinimum = min;
            SetpointMaximum = max;
        }

        public string SetpointNumericFormat
        {
            get { return m_setpointFormat; }
            set { m_setpointFormat = string.IsNullOrEmpty(value) ? "G" : value; }
        }

        public Color ActualBackColor
        {
            get { return lblActual.BackColor; }
            set { lblActual.BackColor = value; }
        }

        public Color ActualForeColor
        {
            get { return lblActual.ForeColor; }
            set { lblActual.ForeColor = value; }
        }

        public Color SetpointBackColor
        {
            get { return txtSetpoint.BackColor; }
            set { txtSetpoint.BackColor = value; }
        }

        public Color SetpointForeColor
        {
            get { return txtSetpoint.ForeColor; }
            set { txtSetpoint.ForeColor = value; }
        }

        public BorderStyle ActualBorderStyle
        {
            get { return lblActual.BorderStyle; }
            set { lblActual.BorderStyle = value; }
        }

        public BorderStyle SetpointBorderStyle
        {
            get { return txtSetpoint.BorderStyle; }
            set { txtSetpoint.BorderStyle = value; }
        }

        /// <summary>
        /// The actual is shown only while this is on and a reading has been given.
        /// </summary>
        public bool ActualTurnedOn
        {
            get { return m_actualTurnedOn; }
            set { m_actualTurnedOn = value; ShowActual(); }
        }

        /// <summary>
        /// A setpoint that is turned off cannot be edited.
        /// </summary>
        public bool SetpointTurnedOn
        {
            get { return m_setpointTurnedOn; }
            set { m_setpointTurnedOn = value; txtSetpoint.Enabled = value; }
        }

        /// <summary>
        /// Whether the setpoint may be turned off; kept for the caller, the stand-in has no off switch.
        /// </summary>
        public bool CanTurnOff { get; set; }

        public bool ShowHeaders
        {
            get { return m_showHeaders; }
            set { m_showHeaders = value; PerformLayout(); }
        }

        public bool ShowActualHeader
        {
            get { return m_showActualHeader; }
            set { m_showActualHeader = value; PerformLayout(); }
        }

        public string HeaderSetpointText
        {
            get { return lblSetpointHeader.Text; }
            set { lblSetpointHeader.Text = value; PerformLayout(); }
        }

        private void ShowActual()
        {
            lblActual.Text = (m_actualTurnedOn && m_hasActual) ?
                m_actual.ToString("G", CultureInfo.CurrentCulture) : string.Empty;
        }

        /// <summary>
        /// Setpoint on the left half, actual on the right, headers in a row above them. The setpoint
        /// header may reach into the right half when its text needs it.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int width = ClientSize.Width;
            int column = Math.Max(0, (width - Gap) / 2);
            int headerHeight = m_showHeaders ? Font.Height + 2 : 0;
            int boxHeight = txtSetpoint.PreferredHeight;
            int setpointHeaderWidth = Math.Min(width, Math.Max(column, lblSetpointHeader.PreferredWidth));
            int actualHeaderLeft = Math.Max(column + Gap, setpointHeaderWidth + Gap);

            lblSetpointHeader.Visible = m_showHeaders;
            lblActualHeader.Visible = m_showHeaders && m_showActualHeader;
            lblSetpointHeader.SetBounds(0, 0, setpointHeaderWidth, headerHeight);
            lblActualHeader.SetBounds(actualHeaderLeft, 0, Math.Max(0, width - actualHeaderLeft), headerHeight);
            txtSetpoint.SetBounds(0, headerHeight, column, boxHeight);
            lblActual.SetBounds(column + Gap, headerHeight, column, boxHeight);
        }
    }
}
