/*
 * Edits one autosampler tray's variable settings (barcode reader symbology and checksum, tray
 * chiller enable, target temperature and ready band) and shows the tray's read-only model and
 * firmware revision. The loading constructor keeps the variable configuration in Tag and copies
 * its values into the controls, and Extract later writes the control values back into that same
 * object. Both skip the barcode part when no reader is present and the chiller part when the
 * configuration has no chiller. Edits in the controls and quantity-provider state changes are
 * raised as OnStateChanged. Status updates feed the chiller's actual temperature into the
 * setpoint/actual control.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using System.ComponentModel;


using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.WS7890.Client;
#endregion

namespace Agilent.Analytical.GC7890.Als
{
    public class AlsExpandedTrayConfigEditorControl : GCComponentEditor
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpTray;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grpTrayChiller;
        private System.Windows.Forms.TextBox txtReadyRange;
        /// <summary>
        /// Attaches temperature units, numeric ranges and a no-decimal rule to the chiller control
        /// and the ready-range box, and its AreOK result is the whole answer of ValidateChildren.
        /// </summary>
        private QuantityProvider qtyProvider;
        private System.Windows.Forms.Label lblReadyRange;
        private System.Windows.Forms.CheckBox chkReadyEnabled;
        private System.Windows.Forms.CheckBox chkEnableBarcodeChecksum;
        private System.Windows.Forms.GroupBox grpBCROptions;
        private System.Windows.Forms.Label txtModel;
        private System.Windows.Forms.Label txtFirmwareRev;
        private System.Windows.Forms.ComboBox cbo_BCROptions;
        private System.Windows.Forms.Label label2;
        private SetpointAndActual spactChiller;

        // m_fixedConfig contains the readonly configuration of the tray
        // sent by the drawer firmware to the ME.
        // It contains read-only information.
        private ALSTrayInfo m_fixedConfig;

        #region GCComponentEditor AccessorsAndOveriddes

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Assigning an editor applies the offline actuals look at once, and SetupActuals
        /// dereferences this property, so the editor has to be assigned before SetupActuals runs.
        /// </summary>
        public override MethodEditor theMethodEditor
        {
            get
            {
                return base.theMethodEditor;
            }
            set
            {
                base.theMethodEditor = value;
                SetupActuals(false);
            }
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlsExpandedTrayConfigEditorControl));
            this.grpTray = new System.Windows.Forms.GroupBox();
            this.txtModel = new System.Windows.Forms.Label();
            this.txtFirmwareRev = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grpTrayChiller = new System.Windows.Forms.GroupBox();
            this.spactChiller = new SetpointAndActual();
            this.txtReadyRange = new System.Windows.Forms.TextBox();
            this.lblReadyRange = new System.Windows.Forms.Label();
            this.chkReadyEnabled = new System.Windows.Forms.CheckBox();
            this.chkEnableBarcodeChecksum = new System.Windows.Forms.CheckBox();
            this.grpBCROptions = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbo_BCROptions = new System.Windows.Forms.ComboBox();
            this.qtyProvider = new QuantityProvider(this.components);
            this.grpTray.SuspendLayout();
            this.grpTrayChiller.SuspendLayout();
            this.grpBCROptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTray
            // 
            this.grpTray.Controls.Add(this.txtModel);
            this.grpTray.Controls.Add(this.txtFirmwareRev);
            this.grpTray.Controls.Add(this.label1);
            resources.ApplyResources(this.grpTray, "grpTray");
            this.grpTray.Name = "grpTray";
            this.grpTray.TabStop = false;
            // 
            // txtModel
            // 
            resources.ApplyResources(this.txtModel, "txtModel");
            this.txtModel.Name = "txtModel";
            // 
            // txtFirmwareRev
            // 
            resources.ApplyResources(this.txtFirmwareRev, "txtFirmwareRev");
            this.txtFirmwareRev.Name = "txtFirmwareRev";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // grpTrayChiller
            // 
            this.grpTrayChiller.BackColor = System.Drawing.SystemColors.Control;
            this.grpTrayChiller.Controls.Add(this.spactChiller);
            this.grpTrayChiller.Controls.Add(this.txtReadyRange);
            this.grpTrayChiller.Controls.Add(this.lblReadyRange);
            this.grpTrayChiller.Controls.Add(this.chkReadyEnabled);
            resources.ApplyResources(this.grpTrayChiller, "grpTrayChiller");
            this.grpTrayChiller.Name = "grpTrayChiller";
            this.grpTrayChiller.TabStop = false;
            // 
            // spactChiller
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactChiller, UnitsTypes.Temperature);
            this.spactChiller.Actual = 0D;
            this.spactChiller.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactChiller.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactChiller, "spactChiller");
            this.spactChiller.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactChiller.ActualTurnedOn = true;
            this.spactChiller.CanTurnOff = false;
            this.qtyProvider.SetMaximumValue(this.spactChiller, 400D);
            this.qtyProvider.SetMinimumValue(this.spactChiller, 0D);
            this.spactChiller.Name = "spactChiller";
            this.qtyProvider.SetProhibitDecimal(this.spactChiller, true);
            this.spactChiller.Setpoint = 0D;
            this.spactChiller.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactChiller.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactChiller.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactChiller.SetpointMaximum = 400D;
            this.spactChiller.SetpointMinimum = 0D;
            this.spactChiller.SetpointTurnedOn = true;
            this.spactChiller.ShowActualHeader = true;
            this.spactChiller.ShowHeaders = true;
            // 
            // txtReadyRange
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtReadyRange, UnitsTypes.Temperature);
            resources.ApplyResources(this.txtReadyRange, "txtReadyRange");
            this.qtyProvider.SetMaximumValue(this.txtReadyRange, 10D);
            this.qtyProvider.SetMinimumValue(this.txtReadyRange, 1D);
            this.txtReadyRange.Name = "txtReadyRange";
            this.qtyProvider.SetProhibitDecimal(this.txtReadyRange, true);
            // 
            // lblReadyRange
            // 
            resources.ApplyResources(this.lblReadyRange, "lblReadyRange");
            this.lblReadyRange.Name = "lblReadyRange";
            // 
            // chkReadyEnabled
            // 
            resources.ApplyResources(this.chkReadyEnabled, "chkReadyEnabled");
            this.chkReadyEnabled.Name = "chkReadyEnabled";
            this.chkReadyEnabled.UseVisualStyleBackColor = true;
            // 
            // chkEnableBarcodeChecksum
            // 
            resources.ApplyResources(this.chkEnableBarcodeChecksum, "chkEnableBarcodeChecksum");
            this.chkEnableBarcodeChecksum.Name = "chkEnableBarcodeChecksum";
            this.chkEnableBarcodeChecksum.UseVisualStyleBackColor = true;
            // 
            // grpBCROptions
            // 
            this.grpBCROptions.BackColor = System.Drawing.SystemColors.Control;
            this.grpBCROptions.Controls.Add(this.label2);
            this.grpBCROptions.Controls.Add(this.cbo_BCROptions);
            this.grpBCROptions.Controls.Add(this.chkEnableBarcodeChecksum);
            resources.ApplyResources(this.grpBCROptions, "grpBCROptions");
            this.grpBCROptions.Name = "grpBCROptions";
            this.grpBCROptions.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cbo_BCROptions
            // 
            this.cbo_BCROptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_BCROptions.FormattingEnabled = true;
            resources.ApplyResources(this.cbo_BCROptions, "cbo_BCROptions");
            this.cbo_BCROptions.Name = "cbo_BCROptions";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // AlsExpandedTrayConfigEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.grpBCROptions);
            this.Controls.Add(this.grpTrayChiller);
            this.Controls.Add(this.grpTray);
            this.Name = "AlsExpandedTrayConfigEditorControl";
            this.grpTray.ResumeLayout(false);
            this.grpTray.PerformLayout();
            this.grpTrayChiller.ResumeLayout(false);
            this.grpTrayChiller.PerformLayout();
            this.grpBCROptions.ResumeLayout(false);
            this.grpBCROptions.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor
        public AlsExpandedTrayConfigEditorControl()
        {
            InitializeComponent();
            
            // The designer code sets the setpoint range to 0–400, so this call must come after
            // InitializeComponent to narrow it to 5–60.
            spactChiller.SetSetpointRange(5d, 60d);
            spactChiller.SetpointNumericFormat = "G0"; // No decimal place.

            qtyProvider.StartupBinding();
            qtyProvider.StateChanged += qtyProvider_StateChanged;

            Utility.DisableCheckBoxSiblings(chkReadyEnabled);
            // These handlers are attached in this constructor, which the loading constructor runs
            // first, so the CheckedChanged handlers also fire when it sets the check boxes;
            // SelectionChangeCommitted is raised only by a user's choice, not by setting
            // SelectedIndex.
            chkReadyEnabled.CheckedChanged += OnStateChange;
            cbo_BCROptions.SelectionChangeCommitted += new System.EventHandler(OnStateChange);
            chkEnableBarcodeChecksum.CheckedChanged += new System.EventHandler(OnStateChange);
        }

        private void OnStateChange(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// The fixed configuration is dereferenced without a null check whenever varConfig is not
        /// null, here and in Extract.
        /// </summary>
        public AlsExpandedTrayConfigEditorControl(ALSVariableInfoTray varConfig, ALSTrayInfo fixedTrayConfig)
            : this()
        {
            
            Tag = varConfig;
            m_fixedConfig = fixedTrayConfig;

            if (varConfig != null)
            {
                // Without a barcode reader the combo box stays empty and its group is disabled;
                // Extract then leaves the barcode settings untouched.
                if (fixedTrayConfig.BCRPresent)
                {
                    //Place the string representations of the BCR options into the combo box.
                    this.cbo_BCROptions.Items.Clear();
                    this.cbo_BCROptions.Items.Add(i18N.BCR_ALL);
                    this.cbo_BCROptions.Items.Add(i18N.BCR_39);
                    this.cbo_BCROptions.Items.Add(i18N.BCR_C128);
                    this.cbo_BCROptions.Items.Add(i18N.BCR_M_25);
                    this.cbo_BCROptions.Items.Add(i18N.BCR_ST_25);
                    this.cbo_BCROptions.Items.Add(i18N.BCR_I_25);
                    this.cbo_BCROptions.Items.Add(i18N.BCR_UPCA);
                    this.cbo_BCROptions.Items.Add(i18N.BCR_EAN13);
                    this.cbo_BCROptions.Items.Add(i18N.BCR_EAN8);
                    this.cbo_BCROptions.Items.Add(i18N.BCR_UPCE);
                    // The list index is cast straight from the enum, so the enum's numeric values
                    // must follow the order in which the items are added above, with 0 selecting
                    // the first; Extract casts the index back the same way.
                    this.cbo_BCROptions.SelectedIndex = (int)varConfig.BarcodeReader.BCRSymbol;

                    if (varConfig.BarcodeReader.EnableChecksum == OnOffState.On)
                    {
                        chkEnableBarcodeChecksum.Checked = true;
                    }
                    else
                    {
                        chkEnableBarcodeChecksum.Checked = false;
                    }
                }
                else
                {
                    this.grpBCROptions.Enabled = false;
                }

                if (varConfig.TrayChiller != null)
                {
                    this.grpTrayChiller.Enabled = true;
                    if (varConfig.TrayChiller.Enable == OnOffState.On)
                    {
                        chkReadyEnabled.Checked = true;
                    }
                    else
                    {
                        chkReadyEnabled.Checked = false;
                    }

                    this.spactChiller.Setpoint = varConfig.TrayChiller.TargetTemp;
                    // The provider limits this field to whole values from 1 to 10.
                    qtyProvider.SetRawValue(txtReadyRange, varConfig.TrayChiller.ErrorBand);
                }
                else
                {
                    this.grpTrayChiller.Enabled = false;
                }

                txtModel.Text = fixedTrayConfig.Model;
                txtFirmwareRev.Text = fixedTrayConfig.FirmwareRev;
            }
        }
        #endregion Constructor

        /// <summary>
        /// Nothing changes unless the status carries a chiller reading below 200; other readings
        /// leave the last actual showing.
        /// </summary>
        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            if (!statusEx.status.ALS.TrayChillerActualSpecified)
            {
                return;
            }

            if (statusEx.status.ALS.TrayChillerActual >= 200)
            {
                return;
            }

            // The first accepted reading switches the actuals look to online, and later readings
            // skip this because HasActual is then true.
            if (!this.spactChiller.HasActual)
            {
                this.SetupActuals(true);
            }

            this.spactChiller.Actual = statusEx.status.ALS.TrayChillerActual;
        }

        public void RefreshUI()
        {
        }

        /// <summary>
        /// Writes into the same object the loading constructor stored in Tag, using the same two
        /// guards, so a tray without a reader or chiller keeps its incoming values for those parts.
        /// </summary>
        public override void Extract()
        {
            ALSVariableInfoTray varConfig = Tag as ALSVariableInfoTray;

            if (varConfig != null)
            {
                if (m_fixedConfig.BCRPresent)
                {
                    varConfig.BarcodeReader.BCRSymbol = (ALSBarcodeSymEnum)cbo_BCROptions.SelectedIndex;
                    if (chkEnableBarcodeChecksum.Checked)
                    {
                        varConfig.BarcodeReader.EnableChecksum = OnOffState.On;
                    }
                    else
                    {
                        varConfig.BarcodeReader.EnableChecksum = OnOffState.Off;
                    }
                }
                if (varConfig.TrayChiller != null)
                {
                    if (chkReadyEnabled.Checked)
                    {
                        varConfig.TrayChiller.Enable = OnOffState.On;
                    }
                    else
                    {
                        varConfig.TrayChiller.Enable = OnOffState.Off;
                    }

                    // The int casts truncate any fraction, for example a setpoint of 25.7 becomes
                    // 25, though the chiller setpoint is formatted and limited to whole numbers.
                    varConfig.TrayChiller.TargetTemp = (int)spactChiller.Setpoint;
                    varConfig.TrayChiller.ErrorBand = (int)qtyProvider.GetRawValue(this.txtReadyRange);
                }
            }
        }

        private void grpBCROptions_Enter(object sender, EventArgs e)
        {
        }

        private void txtTemp_TextChanged(object sender, EventArgs e)
        {
        }

        #region Local Methods
        /// <summary>
        /// The header setpoint text is saved and put back around the look-and-feel call so the
        /// chiller's header keeps its text whatever that call sets.
        /// </summary>
        private void SetupActuals(bool isOnline)
        {
            string savedSetpointText = this.spactChiller.HeaderSetpointText;

            this.theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] { this.spactChiller }, qtyProvider);

            this.spactChiller.HeaderSetpointText = savedSetpointText;
        }
        #endregion

        #region Etc.
        private void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }
        /// <summary>
        /// Only the quantity-provider fields are checked; the combo box and check boxes always
        /// count as valid.
        /// </summary>
        public override bool ValidateChildren()
        {
            return qtyProvider.AreOK();
        }
        #endregion
    }
}
