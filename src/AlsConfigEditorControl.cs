/*
 * Builds the ALS configuration editors. AlsConfigEditorControl reads the GC's fixed and variable
 * ALS configuration and fills a flow panel with one AlsTowerConfigEditorControl for each present
 * front or back injector, plus a tray editor. Each tower editor loads its injector's syringe
 * volume and solvent wash mode into controls in TowerInit and writes them back in Extract. The
 * container passes Extract, Renew and ConsumablesChanged on to its children, and passes status
 * only to the expanded tray editor. The children are built only when the GC property is set, so
 * until then the forwarded calls reach nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.AgGCDB;
using System.Drawing;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.GC7890.Als
{
    /// <summary>
    /// Edits the syringe volume and solvent wash mode of one injector tower, chosen by iInjector.
    /// </summary>
    public class AlsTowerConfigEditorControl : GCComponentEditor
    {
        #region instance data

        /// <summary>
        /// Tower index: 0 is front and 1 is back. The syringe Location is this value plus one.
        /// </summary>
        private int iInjector;
        private ALSInjectorVariableInfo m_varConfig;
        private ALSInjectorInfo m_fixedConfig;
        private Syringe m_syringe = null;
        /// <summary>
        /// Last accepted syringe volume. TowerInit loads it from the configuration only while it is
        /// still null, so Renew keeps a value the user validated or one that a newly installed
        /// syringe set.
        /// </summary>
        private double? m_originalSyringeVolume = null;
        #endregion instance data

        #region constructor
        /// <summary>
        /// Setup shared by both public constructors. The install button and the syringe description
        /// start hidden, and only the GC constructor shows them, for the A7Q60 model.
        /// </summary>
        private AlsTowerConfigEditorControl()
            : base()
        {
            InitializeComponent();

            qtyProvider.StartupBinding();

            // these will be set up by the constructor depending upon
            // model number:
            btnInstallSyringe.Visible = false;
            txtDescribeSyringe.Visible = false;

            // Each validated entry in the volume box becomes the new original volume, which
            // ConsumablesChanged compares against a locked syringe.
            SyringeSize.Validated += delegate { m_originalSyringeVolume = qtyProvider.GetRawValue(SyringeSize); };
            // Passes value and range changes to the container through this editor's StateChanged.
            qtyProvider.StateChanged += delegate(object s, EventArgs e) { OnStateChanged(e); };
            WashMode1.CheckedChanged += WashMode_CheckedChanged;
            WashMode2.CheckedChanged += WashMode_CheckedChanged;
            WashMode3.CheckedChanged += WashMode_CheckedChanged;
        }
        private void WashMode_CheckedChanged(object sender, EventArgs e)
        {
            // firing our own event because CB has changed (added for OCA 19210)
            OnStateChanged(e);
        }
        /// <summary>
        /// Builds an editor straight from the given configuration objects, without a GC. m_GC stays
        /// unset and the syringe button stays hidden.
        /// </summary>
        public AlsTowerConfigEditorControl(int iLoc, ALSInjectorVariableInfo varConfig, ALSInjectorInfo fixedConfig)
            : this()
        {
            TowerInit(iLoc, varConfig, fixedConfig);
        }
        /// <summary>
        /// Loads the controls from the configuration. It runs at construction and again on every
        /// Renew.
        /// </summary>
        private void TowerInit(int iLoc, ALSInjectorVariableInfo varConfig, ALSInjectorInfo fixedConfig)
        {
            iInjector = iLoc;
            m_varConfig = varConfig;
            m_fixedConfig = fixedConfig;
            #region Group box headings

            // Model A7890B gets one generic heading. Other models name the front or back injector
            // by index.
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.A7890B))
                InjGroupBox.Text = u18N.INJECTOR;
            else if (iInjector == 0)
                InjGroupBox.Text = i18N.labelFrontInjector;
            else
                InjGroupBox.Text = i18N.labelBackInjector;
            #endregion Group box headings

            // Falls back to a volume of 10 when the configuration specifies none.
            if (!m_originalSyringeVolume.HasValue)
                m_originalSyringeVolume = varConfig.SyringeVolumeSpecified ? varConfig.SyringeVolume : 10;

            qtyProvider.SetRawValue(SyringeSize, m_originalSyringeVolume.Value);

            // Spot towers accept volumes up to 500 and relabel the second and third wash buttons.
            // Other towers stop at 100. Both use the shared minimum.
            if (AlsComponent.IsSpotTower(m_fixedConfig))
            {
                qtyProvider.SetRange(SyringeSize, AlsComponent.SYRINGE_VOLUME_RANGE_MIN, 500);
                WashMode2.Text = "A-A2,B-B2";
                WashMode3.Text = "A-A6,B-B4";
            }
            else
                qtyProvider.SetRange(SyringeSize, AlsComponent.SYRINGE_VOLUME_RANGE_MIN, 100);

            txtInjModel.Text = m_fixedConfig.Model;
            txtFirmwareRev.Text = m_fixedConfig.FirmwareRev;

            if (AlsComponent.WashGroupAllowed(m_fixedConfig))
            {
                // Any mode other than the first two, including the quadruple mode that Extract
                // writes for WashMode3, selects WashMode3.
                switch (varConfig.SolventMode)
                {
                    case InjectorSampleMode.singleWashDoubleReplicate:
                        WashMode1.Checked = true;
                        break;
                    case InjectorSampleMode.doubleWashDoubleReplicate:
                        WashMode2.Checked = true;
                        break;

                    default:
                        WashMode3.Checked = true;
                        break;
                }
            }
            else
            {
                // When wash modes can't be chosen, a spot tower that is not compatible with a tray
                // shows WashMode1. The group is then disabled, and Extract leaves SolventMode as
                // it was.
                if (AlsComponent.IsSpotTower(m_fixedConfig) &&      // OCA 19232
                    ! m_fixedConfig.CompatibleWithTray)
                    WashMode1.Checked = true;

                SolventWashModeGroup.Enabled = false;
                WashMode1.Enabled = false;
                WashMode2.Enabled = false;
                WashMode3.Enabled = false;
            }
            qtyProvider.AreOK(); // fire the StateChanged event
        }
        /// <summary>
        /// Builds the editor for the GC's front (0) or back (1) injector. Any other index throws.
        /// </summary>
        public AlsTowerConfigEditorControl(GasChromatograph gc, int iLoc) : this()
        {
            m_GC = gc;

            switch (iLoc)
            {
                case 0:
                    m_fixedConfig = m_GC.ALS.AlsConfiguration.FrontInjector;
                    m_varConfig = m_GC.ALS.AlsVariableConfiguration.FrontInjector;
                    break;
                case 1:
                    m_fixedConfig = m_GC.ALS.AlsConfiguration.BackInjector;
                    m_varConfig = m_GC.ALS.AlsVariableConfiguration.BackInjector;
                    break;
                default:
                    throw new ArgumentException("Program Error in ALSConfigEditor Control");
            }
            TowerInit(iLoc, m_varConfig, m_fixedConfig);
            // Only model A7Q60 offers syringe installation.
            if (Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.A7Q60))
            {
                // Stamps the current syringe with its location and the GC serial number and lets
                // the user pick one. It then stores whatever HandleSetSyringe leaves in m_syringe
                // as the GC's front or back syringe, which is the original syringe when the user
                // backs out.
                btnInstallSyringe.Click += delegate
                {
                    m_syringe.Location = iInjector + 1;
                    m_syringe.GCSerialNumber = m_GC.GCSerialNumber;
                    HandleSetSyringe(ref m_syringe);
                    if (iInjector == 0)
                        m_GC.ALS.FrontSyringe = m_syringe;
                    else
                        m_GC.ALS.BackSyringe = m_syringe;
                };
                // Must run before the button can be clicked, because the click handler
                // dereferences m_syringe.
                ConsumablesChanged(); // set m_syringe
                btnInstallSyringe.Visible = true;
                txtDescribeSyringe.Visible = true;
            }
        }
        #endregion constructor

        /// <summary>
        /// Reloads this tower's syringe from the GC, using a new Syringe when none is installed. An
        /// unlocked syringe gets the editable volume box, and a locked one gets a read-only
        /// description instead.
        /// </summary>
        public override void ConsumablesChanged()
        {
            m_syringe = iInjector == 0 ? m_GC.ALS.FrontSyringe : m_GC.ALS.BackSyringe;
            if (m_syringe == null)
                m_syringe = new Syringe();

            m_syringe.Location = iInjector + 1;
            if (AlsComponent.IsGCSyringeUnlocked(m_syringe))
            {
                SyringeSize.Enabled = true;
                SyringeSize.Visible = true;
                label1.Visible = true;
                txtDescribeSyringe.Text = string.Empty;
                txtDescribeSyringe.Visible = false;
            }
            else
            {
                SyringeSize.Enabled = false;
                SyringeSize.Visible = false;
                label1.Visible = false;
                txtDescribeSyringe.Text = DBAccess.Describe(m_syringe);
                txtDescribeSyringe.Visible = true;
                // Example: with an original volume of 10 and an installed syringe of 5, the
                // replaced-syringe warning is appended. Equal volumes add nothing.
                if (!Utility.ApproximatelyEqual(m_syringe.Volume, m_originalSyringeVolume.Value))
                {
                    txtDescribeSyringe.Text += string.Format(i18N.FMT_WarnSyringeReplaced, Environment.NewLine);
                }
            }
        }
        /// <summary>
        /// Lets the user pick a syringe from inventory and hands it back through ref. A failed
        /// validation or a No answer puts the original syringe back before returning.
        /// </summary>
        internal void HandleSetSyringe(ref Syringe syringe)
        {
            Syringe original = syringe;
            DialogResult result = SyringeSelection.InstallSyringeFromInventory(ref syringe);
            if (result == DialogResult.Cancel)
                return; // no action

            // Invalid text fields roll back to the syringe that was passed in.
            if (syringe.ValidateStrings() == DialogResult.Cancel)
            {
                syringe = original;
                return;
            }

            string question = string.Format(i18N.FMT_CancelSyringeLockQuery, Environment.NewLine);
            string caption = DBAccess.Describe(syringe).Replace(Environment.NewLine, "  ");
            // Only DialogResult.None skips the confirmation. Answering No leaves everything
            // unchanged.
            if(result != DialogResult.None &&
               MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                syringe = original;
                return;
            }

            // The volume box stays editable only when the result is None.
            SyringeSize.Enabled = (result == DialogResult.None);
            // OK keeps the volume already on the control and writes it into the syringe. Any other
            // accepted result takes the syringe's volume as the new original and shows it in the
            // box.
            if (result == DialogResult.OK)
                syringe.Volume = m_originalSyringeVolume.Value;
            else
            {
                m_originalSyringeVolume = syringe.Volume;
                qtyProvider.SetRawValue(SyringeSize, syringe.Volume);
            }
            txtDescribeSyringe.Text = DBAccess.Describe(syringe);
            // Hands the chosen syringe on to the method editor.
            theMethodEditor.HandleSetSyringeRequest(syringe);
        }
        /// <summary>
        /// Writes the controls back into the variable configuration. The volume comes from the box
        /// for an unlocked syringe and from the syringe itself otherwise, and it is always marked
        /// as specified.
        /// </summary>
        public override void Extract()
        {
            // get from booleans
            m_varConfig.SyringeVolume = AlsComponent.IsGCSyringeUnlocked(m_syringe) ?
                qtyProvider.GetRawValue(SyringeSize) : m_syringe.Volume;

            m_varConfig.SyringeVolumeSpecified = true;
            // The solvent mode is written only when wash modes can be chosen. If no button is
            // checked, it is left unchanged.
            if (AlsComponent.WashGroupAllowed(m_fixedConfig))
            {
                if (this.WashMode1.Checked)
                    m_varConfig.SolventMode = InjectorSampleMode.singleWashDoubleReplicate;
                else if (this.WashMode2.Checked)
                    m_varConfig.SolventMode = InjectorSampleMode.doubleWashDoubleReplicate;
                else if (this.WashMode3.Checked)
                    m_varConfig.SolventMode = InjectorSampleMode.doubleWashQuadrupleReplicate;
            }
        }
        /// <summary>
        /// Reads the configuration back into the controls. m_originalSyringeVolume is not reset, so
        /// the volume shown stays the one last validated.
        /// </summary>
        public override void Renew()
        {
            TowerInit(iInjector, m_varConfig, m_fixedConfig);
        }
        /// <summary>
        /// Changes the lowest volume that qtyProvider accepts in the volume box.
        /// </summary>
        public void SetMinimumSyringeSize(double dbValue)
        {
            qtyProvider.SetMinimumValue(SyringeSize, dbValue);
        }
        /// <summary>
        /// Hides the wash mode controls without disabling them, so Extract still reads whichever
        /// button is checked.
        /// </summary>
        public void HideInessentialUIComponentsforWB()
        {
            SolventWashModeGroup.Visible    = false;
            WashMode1.Visible               = false;
            WashMode2.Visible               = false;
            WashMode3.Visible               = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlsTowerConfigEditorControl));
            this.SyringeSize = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SolventWashModeGroup = new System.Windows.Forms.GroupBox();
            this.WashMode3 = new System.Windows.Forms.RadioButton();
            this.WashMode1 = new System.Windows.Forms.RadioButton();
            this.WashMode2 = new System.Windows.Forms.RadioButton();
            this.InjGroupBox = new System.Windows.Forms.GroupBox();
            this.btnInstallSyringe = new System.Windows.Forms.Button();
            this.txtFirmwareRev = new System.Windows.Forms.Label();
            this.lblFirmwareRev = new System.Windows.Forms.Label();
            this.txtInjModel = new System.Windows.Forms.Label();
            this.txtDescribeSyringe = new System.Windows.Forms.TextBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.SolventWashModeGroup.SuspendLayout();
            this.InjGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SyringeSize
            // 
            this.qtyProvider.SetA0_UnitsType(this.SyringeSize, Agilent.Analytical.UIShared.UnitsTypes.Volume);
            resources.ApplyResources(this.SyringeSize, "SyringeSize");
            this.qtyProvider.SetMaximumValue(this.SyringeSize, 500D);
            this.qtyProvider.SetMinimumValue(this.SyringeSize, 0.5D);
            this.SyringeSize.Name = "SyringeSize";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // SolventWashModeGroup
            // 
            this.SolventWashModeGroup.Controls.Add(this.WashMode3);
            this.SolventWashModeGroup.Controls.Add(this.WashMode1);
            this.SolventWashModeGroup.Controls.Add(this.WashMode2);
            resources.ApplyResources(this.SolventWashModeGroup, "SolventWashModeGroup");
            this.SolventWashModeGroup.Name = "SolventWashModeGroup";
            this.SolventWashModeGroup.TabStop = false;
            // 
            // WashMode3
            // 
            resources.ApplyResources(this.WashMode3, "WashMode3");
            this.WashMode3.Name = "WashMode3";
            this.WashMode3.TabStop = true;
            this.WashMode3.UseVisualStyleBackColor = true;
            // 
            // WashMode1
            // 
            resources.ApplyResources(this.WashMode1, "WashMode1");
            this.WashMode1.Name = "WashMode1";
            this.WashMode1.TabStop = true;
            this.WashMode1.UseVisualStyleBackColor = true;
            // 
            // WashMode2
            // 
            resources.ApplyResources(this.WashMode2, "WashMode2");
            this.WashMode2.Name = "WashMode2";
            this.WashMode2.TabStop = true;
            this.WashMode2.UseVisualStyleBackColor = true;
            // 
            // InjGroupBox
            // 
            this.InjGroupBox.Controls.Add(this.btnInstallSyringe);
            this.InjGroupBox.Controls.Add(this.txtFirmwareRev);
            this.InjGroupBox.Controls.Add(this.lblFirmwareRev);
            this.InjGroupBox.Controls.Add(this.txtInjModel);
            this.InjGroupBox.Controls.Add(this.SyringeSize);
            this.InjGroupBox.Controls.Add(this.SolventWashModeGroup);
            this.InjGroupBox.Controls.Add(this.label1);
            this.InjGroupBox.Controls.Add(this.txtDescribeSyringe);
            resources.ApplyResources(this.InjGroupBox, "InjGroupBox");
            this.InjGroupBox.Name = "InjGroupBox";
            this.InjGroupBox.TabStop = false;
            // 
            // btnInstallSyringe
            // 
            resources.ApplyResources(this.btnInstallSyringe, "btnInstallSyringe");
            this.btnInstallSyringe.Name = "btnInstallSyringe";
            this.btnInstallSyringe.UseVisualStyleBackColor = true;
            // 
            // txtFirmwareRev
            // 
            resources.ApplyResources(this.txtFirmwareRev, "txtFirmwareRev");
            this.txtFirmwareRev.Name = "txtFirmwareRev";
            // 
            // lblFirmwareRev
            // 
            resources.ApplyResources(this.lblFirmwareRev, "lblFirmwareRev");
            this.lblFirmwareRev.Name = "lblFirmwareRev";
            // 
            // txtInjModel
            // 
            resources.ApplyResources(this.txtInjModel, "txtInjModel");
            this.txtInjModel.Name = "txtInjModel";
            // 
            // txtDescribeSyringe
            // 
            this.txtDescribeSyringe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtDescribeSyringe, "txtDescribeSyringe");
            this.txtDescribeSyringe.Name = "txtDescribeSyringe";
            this.txtDescribeSyringe.ReadOnly = true;
            this.txtDescribeSyringe.TabStop = false;
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // AlsTowerConfigEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.InjGroupBox);
            this.Name = "AlsTowerConfigEditorControl";
            this.SolventWashModeGroup.ResumeLayout(false);
            this.SolventWashModeGroup.PerformLayout();
            this.InjGroupBox.ResumeLayout(false);
            this.InjGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        // settings set by controls, get from controls and put into our config classes
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox SyringeSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox SolventWashModeGroup;
        private System.Windows.Forms.RadioButton WashMode3;
        private System.Windows.Forms.RadioButton WashMode1;
        private System.Windows.Forms.RadioButton WashMode2;
        private System.Windows.Forms.GroupBox InjGroupBox;
        /// <summary>
        /// Binds SyringeSize to volume units and range checks. TowerInit's SetRange call replaces
        /// the range the designer sets.
        /// </summary>
        private QuantityProvider qtyProvider;
        private System.Windows.Forms.Label txtInjModel;
        private System.Windows.Forms.Label txtFirmwareRev;
        private System.Windows.Forms.Label lblFirmwareRev;
        private System.Windows.Forms.Button btnInstallSyringe;
        private System.Windows.Forms.TextBox txtDescribeSyringe;
    }

    public partial class AlsConfigEditorControl : GCComponentEditor
    {
        #region instance data

        private ALSInfo m_fixedConfig;
        private ALSVariableInfo m_varConfig;
        /// <summary>
        /// The expanded tray editor, the only child that receives status. It is null unless the GC
        /// has a rover tray.
        /// </summary>
        private GCComponentEditor m_statusConsumer;
        #endregion instance data

        public AlsConfigEditorControl()
        {
            InitializeComponent();
            Utility.ReorderControls(this);
        }

        /// <summary>
        /// Rebuilds the child editors from the current configuration. It does nothing for a
        /// read-only method.
        /// </summary>
        private void SetEditor()
        {
            if (m_bReadOnlyMethod)
                return;

            // The editors of the previous GC are released, and none of them gets status.
            for (int i = pnlALSConfig.Controls.Count - 1; i >= 0; i--)
                pnlALSConfig.Controls[i].Dispose();
            // Disposing a child removes it from the panel, which is why the loop above runs from
            // the end. Clear then empties whatever is left.
            pnlALSConfig.Controls.Clear();
            m_statusConsumer = null;
            lblNoInjectorsInstalled.Text = u18N.NO_INJECTORS;
            // The label stays visible unless a present injector or tray is found below.
            lblNoInjectorsInstalled.Visible = true;

            if (m_fixedConfig == null || m_varConfig == null)
                return;

            AlsTowerConfigEditorControl tower;
            // A tower editor is added only when the injector is present and both of its
            // configurations exist. Each one shares the method editor and forwards its state
            // changes.
            if (m_fixedConfig.FrontInjector != null && m_fixedConfig.FrontInjector.Present && m_varConfig.FrontInjector != null)
            {
                lblNoInjectorsInstalled.Visible = false;
                tower = new AlsTowerConfigEditorControl(m_GC, 0);
                pnlALSConfig.Controls.Add(tower);
                tower.theMethodEditor = theMethodEditor;
                tower.StateChanged += comp_StateChanged;
            }
            if (m_fixedConfig.BackInjector != null && m_fixedConfig.BackInjector.Present && m_varConfig.BackInjector != null)
            {
                lblNoInjectorsInstalled.Visible = false;
                tower = new AlsTowerConfigEditorControl(m_GC, 1);
                pnlALSConfig.Controls.Add(tower);
                tower.theMethodEditor = theMethodEditor;
                tower.StateChanged += comp_StateChanged;
            }
            // A rover tray gets the expanded editor, which takes status and ends the build.
            // Otherwise a plain tray editor is added only when the tray is present, and its state
            // changes are not forwarded.
            if (m_fixedConfig.Tray != null && m_varConfig.Tray != null)
            {
                if (m_fixedConfig.Tray.Present)
                    lblNoInjectorsInstalled.Visible = false;
                if (m_GC.ALS.HasRoverTray())
                {
                    m_statusConsumer = new AlsExpandedTrayConfigEditorControl(m_varConfig.Tray, m_fixedConfig.Tray);
                    m_statusConsumer.theMethodEditor = theMethodEditor;
                    pnlALSConfig.Controls.Add(m_statusConsumer);
                    m_statusConsumer.StateChanged += comp_StateChanged;
                    return;
                }
                if (m_fixedConfig.Tray.Present)
                    pnlALSConfig.Controls.Add(new AlsTrayConfigEditorControl(m_varConfig.Tray.BarcodeReader, m_fixedConfig.Tray));
            }
        }

        /// <summary>
        /// Children that don't implement IGCComponentEditor are skipped.
        /// </summary>
        public override void Extract()
        {
            foreach (Control ctrl in pnlALSConfig.Controls)
            {
                IGCComponentEditor editor = ctrl as IGCComponentEditor;
                if (editor != null)
                    editor.Extract();
            }
        }

        /// <summary>
        /// Setting the GC stores it and, when it has an ALS, reloads both configurations and
        /// rebuilds the children. A null GC is ignored, and a GC without an ALS keeps the old
        /// children.
        /// </summary>
        public override GasChromatograph GC
        {
            set
            {
                if (value == null)
                    return;
                m_GC = value;
                if (m_GC.ALS == null)
                    return;
                m_fixedConfig = m_GC.ALS.AlsConfiguration;
                m_varConfig = m_GC.ALS.AlsVariableConfiguration;
                SetEditor();
            }
        }

        public override void Renew()
        {
            foreach (Control ctrl in pnlALSConfig.Controls)
            {
                GCComponentEditor editor = ctrl as GCComponentEditor;
                if (editor != null)
                    editor.Renew();
            }
        }

        public override string Label
        {
            get { return i18N.labelALS; }
        }

        public override string HelpTopic
        {
            get { return "Configuration/Config_InjectorParametersConfiguration.htm"; }
        }

        /// <summary>
        /// Towers and the plain tray editor receive no status.
        /// </summary>
        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            if (m_statusConsumer != null)
                m_statusConsumer.DistributeStatusInfo(statusEx);
        }

        /// <summary>
        /// Only tower editors follow consumable changes.
        /// </summary>
        public override void ConsumablesChanged()
        {
            foreach (Control ctrl in pnlALSConfig.Controls)
            {
                AlsTowerConfigEditorControl tower = ctrl as AlsTowerConfigEditorControl;
                if (tower != null)
                    tower.ConsumablesChanged();
            }
        }
    }
}
