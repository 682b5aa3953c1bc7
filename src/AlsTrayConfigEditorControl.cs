/*
 * Edits the configuration of a tray that has no expanded-tray editor. It shows the model and
 * firmware from the fixed tray information, and it shows the symbology and checksum from the
 * barcode-reader settings of the variable configuration. The symbology list and values are loaded
 * only when the fixed information reports a barcode reader; otherwise the barcode group is
 * disabled. Change handlers are attached after loading, and each user change is raised as
 * StateChanged. Extract writes the two settings back into the reader object given to the
 * constructor.
 */
using System;
using System.Windows.Forms;

using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.Als
{
    /// <summary>
    /// Configuration editor for a tray that is not a rover tray: shows the tray's model and
    /// firmware and edits the barcode reader's symbology and checksum. Extract writes them back
    /// into the barcode reader object it was given.
    /// </summary>
    public class AlsTrayConfigEditorControl : GCComponentEditor
    {
        private System.Windows.Forms.GroupBox grpTray;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label txtModel;
        private System.Windows.Forms.Label lblFirmwareRev;
        private System.Windows.Forms.Label txtFirmwareRev;
        private System.Windows.Forms.GroupBox grpBCROptions;
        private System.Windows.Forms.Label lblSymbology;
        private System.Windows.Forms.ComboBox cbo_BCROptions;
        private System.Windows.Forms.CheckBox chkEnableBarcodeChecksum;

        // The barcode settings of the variable configuration; Extract writes into it.
        private ALSBarcodeReaderInfo m_barcodeReader;
        // The read-only tray configuration reported by the instrument.
        private ALSTrayInfo m_fixedConfig;

        #region Component Designer generated code
        /// <summary>
        /// Layout, texts and positions come from the control's resource file through
        /// ApplyResources; only names and behavior flags are set in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlsTrayConfigEditorControl));
            this.grpTray = new System.Windows.Forms.GroupBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.Label();
            this.lblFirmwareRev = new System.Windows.Forms.Label();
            this.txtFirmwareRev = new System.Windows.Forms.Label();
            this.grpBCROptions = new System.Windows.Forms.GroupBox();
            this.lblSymbology = new System.Windows.Forms.Label();
            this.cbo_BCROptions = new System.Windows.Forms.ComboBox();
            this.chkEnableBarcodeChecksum = new System.Windows.Forms.CheckBox();
            this.grpTray.SuspendLayout();
            this.grpBCROptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTray
            // 
            this.grpTray.Controls.Add(this.lblModel);
            this.grpTray.Controls.Add(this.txtModel);
            this.grpTray.Controls.Add(this.lblFirmwareRev);
            this.grpTray.Controls.Add(this.txtFirmwareRev);
            resources.ApplyResources(this.grpTray, "grpTray");
            this.grpTray.Name = "grpTray";
            this.grpTray.TabStop = false;
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // txtModel
            // 
            resources.ApplyResources(this.txtModel, "txtModel");
            this.txtModel.Name = "txtModel";
            // 
            // lblFirmwareRev
            // 
            resources.ApplyResources(this.lblFirmwareRev, "lblFirmwareRev");
            this.lblFirmwareRev.Name = "lblFirmwareRev";
            // 
            // txtFirmwareRev
            // 
            resources.ApplyResources(this.txtFirmwareRev, "txtFirmwareRev");
            this.txtFirmwareRev.Name = "txtFirmwareRev";
            // 
            // grpBCROptions
            // 
            this.grpBCROptions.Controls.Add(this.lblSymbology);
            this.grpBCROptions.Controls.Add(this.cbo_BCROptions);
            this.grpBCROptions.Controls.Add(this.chkEnableBarcodeChecksum);
            resources.ApplyResources(this.grpBCROptions, "grpBCROptions");
            this.grpBCROptions.Name = "grpBCROptions";
            this.grpBCROptions.TabStop = false;
            // 
            // lblSymbology
            // 
            resources.ApplyResources(this.lblSymbology, "lblSymbology");
            this.lblSymbology.Name = "lblSymbology";
            // 
            // cbo_BCROptions
            // 
            this.cbo_BCROptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_BCROptions.FormattingEnabled = true;
            resources.ApplyResources(this.cbo_BCROptions, "cbo_BCROptions");
            this.cbo_BCROptions.Name = "cbo_BCROptions";
            // 
            // chkEnableBarcodeChecksum
            // 
            resources.ApplyResources(this.chkEnableBarcodeChecksum, "chkEnableBarcodeChecksum");
            this.chkEnableBarcodeChecksum.Name = "chkEnableBarcodeChecksum";
            this.chkEnableBarcodeChecksum.UseVisualStyleBackColor = true;
            // 
            // AlsTrayConfigEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBCROptions);
            this.Controls.Add(this.grpTray);
            this.Name = "AlsTrayConfigEditorControl";
            this.grpTray.ResumeLayout(false);
            this.grpTray.PerformLayout();
            this.grpBCROptions.ResumeLayout(false);
            this.grpBCROptions.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor
        /// <summary>
        /// fixedConfig is used at once and must not be null; barcodeReader is read only when a
        /// barcode reader is reported.
        /// </summary>
        public AlsTrayConfigEditorControl(ALSBarcodeReaderInfo barcodeReader, ALSTrayInfo fixedConfig)
        {
            InitializeComponent();

            m_barcodeReader = barcodeReader;
            m_fixedConfig = fixedConfig;

            txtModel.Text = m_fixedConfig.Model;
            txtFirmwareRev.Text = m_fixedConfig.FirmwareRev;

            if (m_fixedConfig.BCRPresent)
            {
                // The combo index is cast straight from the symbol enum, and Extract casts it
                // back, so the items must stay in the enum's order.
                cbo_BCROptions.Items.Add(i18N.BCR_ALL);
                cbo_BCROptions.Items.Add(i18N.BCR_39);
                cbo_BCROptions.Items.Add(i18N.BCR_C128);
                cbo_BCROptions.Items.Add(i18N.BCR_M_25);
                cbo_BCROptions.Items.Add(i18N.BCR_ST_25);
                cbo_BCROptions.Items.Add(i18N.BCR_I_25);
                cbo_BCROptions.Items.Add(i18N.BCR_UPCA);
                cbo_BCROptions.Items.Add(i18N.BCR_EAN13);
                cbo_BCROptions.Items.Add(i18N.BCR_EAN8);
                cbo_BCROptions.Items.Add(i18N.BCR_UPCE);
                // The stored symbol becomes the index; for example Code128 is value 2, which
                // selects "Code 128".
                cbo_BCROptions.SelectedIndex = (int)m_barcodeReader.BCRSymbol;
                // The box is checked only for On; Off leaves it clear.
                chkEnableBarcodeChecksum.Checked = (m_barcodeReader.EnableChecksum == OnOffState.On);
            }
            else
            {
                // The combo stays empty with no selection, and the whole group is disabled.
                grpBCROptions.Enabled = false;
            }

            // Attached after the values are loaded, so only a user's change raises StateChanged.
            cbo_BCROptions.SelectionChangeCommitted += OnStateChange;
            chkEnableBarcodeChecksum.CheckedChanged += OnStateChange;
        }
        #endregion Constructor

        /// <summary>
        /// Passes every watched control's change on through the base class, which raises
        /// StateChanged for this editor.
        /// </summary>
        private void OnStateChange(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// Without a barcode reader the stored barcode settings are left as they were.
        /// </summary>
        public override void Extract()
        {
            // Without a barcode reader, the combo was never filled.
            if (!m_fixedConfig.BCRPresent)
                return;

            // The index is cast back to the enum; for example index 8 gives EAN8.
            m_barcodeReader.BCRSymbol = (ALSBarcodeSymEnum)cbo_BCROptions.SelectedIndex;
            // Checked maps to On and unchecked to Off, the same pairing that the constructor
            // reads.
            m_barcodeReader.EnableChecksum = chkEnableBarcodeChecksum.Checked ? OnOffState.On : OnOffState.Off;
        }
    }
}
