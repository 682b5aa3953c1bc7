/*
 * Edits the sample tray part of a GC method: overlapped injection timing, the ALS error action,
 * the injection source and the barcode reader heater and mixer settings. Callers set TrayConfig,
 * TrayMethod and Supplement. They then call ShowInjectionSources and RefreshUI to copy the model
 * into the controls, and later call Extract to write the control state back into the
 * GasChromatograph's contextual method. The qtyProvider holds units, limits and raw values for the
 * numeric boxes; its StateChanged event is passed on as this editor's own state change, and
 * ValidateChildren reports its validity. DistributeStatusInfo feeds live status into the barcode
 * heater's actual reading, and the checkbox and radio handlers keep each overlap delay box enabled
 * only when it applies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ConfigurationPersistence;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.GC7890.Utility;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.UIShared;
using Agilent.RapidControl.DataInterfaces;
using Agilent.Analytical.GC7890.DataHelper;


namespace Agilent.Analytical.GC7890.Als
{
    /// <summary>
    /// m_GC and theMethodEditor used below are inherited from GCComponentEditor; theMethodEditor
    /// must be set before DistributeStatusInfo runs, because SetupActuals dereferences it.
    /// </summary>
    public class AlsExpandedTrayMethodEditorControl : GCComponentEditor
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupOverlap;
        private System.Windows.Forms.Label labelOverlapMinAfter;
        private System.Windows.Forms.TextBox textOverlapDelayAfter;
        private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.RadioButton radioOverlapTimeAfter;
        private System.Windows.Forms.TextBox textOverlapDelayBefore;
        private System.Windows.Forms.Label labelOverlapMinBefore;
        private System.Windows.Forms.RadioButton radioOverlapTimeBefore;
        private System.Windows.Forms.RadioButton radioOverlappedImmediate;
        private System.Windows.Forms.CheckBox checkEnableOverlappedInjection;
        private System.Windows.Forms.GroupBox groupBarcode;
        private System.Windows.Forms.GroupBox groupInjectionSources;
        private System.Windows.Forms.ListBox lstSources;
        private System.Windows.Forms.Label lblAlsErrors;
        private System.Windows.Forms.ComboBox cmbAlsAction;
        private System.Windows.Forms.GroupBox grpBCMixer;
        private System.Windows.Forms.TextBox textBCRMixSpeed;
        private System.Windows.Forms.Label labelMixSpeed;
        private System.Windows.Forms.TextBox textBCRMixTime;
        private System.Windows.Forms.Label labelMixTime;
        private System.Windows.Forms.TextBox textBCRMixCycles;
        private System.Windows.Forms.Label labelMixCycles;
        private System.Windows.Forms.CheckBox checkEnableBCRMixing;
        private System.Windows.Forms.GroupBox grpBCHeater;
        private System.Windows.Forms.CheckBox checkEnableBCR;
        private SetpointAndActual spactBCHeater;
        private System.Windows.Forms.TextBox textBCRTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkEnableBCRHeater;

        /// <summary>
        /// Read for BCRPresent by RefreshUI (when TrayMethod is set) and by Extract, neither of
        /// which checks it for null, so it must be assigned before those calls.
        /// </summary>
        ALSTrayInfo m_trayConfig;
        /// <summary>
        /// Source of the barcode, heater and mixer fields in RefreshUI; when null, the whole
        /// barcode group is disabled.
        /// </summary>
        ALSTrayControl m_trayMethod;
        /// <summary>
        /// Source of the overlap mode, the delay and the ALS error action in RefreshUI, and of the
        /// active injector ID in ShowInjectionSources; when null, those parts keep whatever the
        /// controls already show.
        /// </summary>
        MethodSupplement m_methodSupplement;     

        /// <summary>
        /// Overridden method to release resources when this object is destroyed
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only on an explicit Dispose is the container released; it owns qtyProvider, which
            // was created with this.components.
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer-generated initialization code
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlsExpandedTrayMethodEditorControl));
            this.groupOverlap = new System.Windows.Forms.GroupBox();
            this.labelOverlapMinAfter = new System.Windows.Forms.Label();
            this.textOverlapDelayAfter = new System.Windows.Forms.TextBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.radioOverlapTimeAfter = new System.Windows.Forms.RadioButton();
            this.textOverlapDelayBefore = new System.Windows.Forms.TextBox();
            this.labelOverlapMinBefore = new System.Windows.Forms.Label();
            this.radioOverlapTimeBefore = new System.Windows.Forms.RadioButton();
            this.radioOverlappedImmediate = new System.Windows.Forms.RadioButton();
            this.checkEnableOverlappedInjection = new System.Windows.Forms.CheckBox();
            this.spactBCHeater = new Agilent.Analytical.UIShared.SetpointAndActual();
            this.textBCRTime = new System.Windows.Forms.TextBox();
            this.textBCRMixSpeed = new System.Windows.Forms.TextBox();
            this.textBCRMixTime = new System.Windows.Forms.TextBox();
            this.textBCRMixCycles = new System.Windows.Forms.TextBox();
            this.cmbAlsAction = new System.Windows.Forms.ComboBox();
            this.groupBarcode = new System.Windows.Forms.GroupBox();
            this.grpBCMixer = new System.Windows.Forms.GroupBox();
            this.labelMixSpeed = new System.Windows.Forms.Label();
            this.labelMixTime = new System.Windows.Forms.Label();
            this.labelMixCycles = new System.Windows.Forms.Label();
            this.checkEnableBCRMixing = new System.Windows.Forms.CheckBox();
            this.grpBCHeater = new System.Windows.Forms.GroupBox();
            this.checkEnableBCR = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkEnableBCRHeater = new System.Windows.Forms.CheckBox();
            this.groupInjectionSources = new System.Windows.Forms.GroupBox();
            this.lstSources = new System.Windows.Forms.ListBox();
            this.lblAlsErrors = new System.Windows.Forms.Label();
            this.groupOverlap.SuspendLayout();
            this.groupBarcode.SuspendLayout();
            this.grpBCMixer.SuspendLayout();
            this.grpBCHeater.SuspendLayout();
            this.groupInjectionSources.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupOverlap
            // 
            this.groupOverlap.Controls.Add(this.labelOverlapMinAfter);
            this.groupOverlap.Controls.Add(this.textOverlapDelayAfter);
            this.groupOverlap.Controls.Add(this.radioOverlapTimeAfter);
            this.groupOverlap.Controls.Add(this.textOverlapDelayBefore);
            this.groupOverlap.Controls.Add(this.labelOverlapMinBefore);
            this.groupOverlap.Controls.Add(this.radioOverlapTimeBefore);
            this.groupOverlap.Controls.Add(this.radioOverlappedImmediate);
            this.groupOverlap.Controls.Add(this.checkEnableOverlappedInjection);
            resources.ApplyResources(this.groupOverlap, "groupOverlap");
            this.groupOverlap.Name = "groupOverlap";
            this.groupOverlap.TabStop = false;
            // 
            // labelOverlapMinAfter
            // 
            resources.ApplyResources(this.labelOverlapMinAfter, "labelOverlapMinAfter");
            this.labelOverlapMinAfter.Name = "labelOverlapMinAfter";
            // 
            // textOverlapDelayAfter
            // 
            this.qtyProvider.SetA0_UnitsType(this.textOverlapDelayAfter, Agilent.Analytical.UIShared.UnitsTypes.TimeInterval);
            resources.ApplyResources(this.textOverlapDelayAfter, "textOverlapDelayAfter");
            this.qtyProvider.SetMaximumValue(this.textOverlapDelayAfter, ((double)(999.99)));
            this.qtyProvider.SetMinimumValue(this.textOverlapDelayAfter, ((double)(0)));
            this.textOverlapDelayAfter.Name = "textOverlapDelayAfter";
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // radioOverlapTimeAfter
            // 
            resources.ApplyResources(this.radioOverlapTimeAfter, "radioOverlapTimeAfter");
            this.radioOverlapTimeAfter.Name = "radioOverlapTimeAfter";
            this.radioOverlapTimeAfter.TabStop = true;
            this.radioOverlapTimeAfter.UseVisualStyleBackColor = true;
            this.radioOverlapTimeAfter.CheckedChanged += new System.EventHandler(this.radioOverlapTimeAfter_CheckedChanged);
            // 
            // textOverlapDelayBefore
            // 
            this.qtyProvider.SetA0_UnitsType(this.textOverlapDelayBefore, Agilent.Analytical.UIShared.UnitsTypes.TimeInterval);
            resources.ApplyResources(this.textOverlapDelayBefore, "textOverlapDelayBefore");
            this.qtyProvider.SetMaximumValue(this.textOverlapDelayBefore, ((double)(999.99)));
            this.qtyProvider.SetMinimumValue(this.textOverlapDelayBefore, ((double)(0)));
            this.textOverlapDelayBefore.Name = "textOverlapDelayBefore";
            // 
            // labelOverlapMinBefore
            // 
            resources.ApplyResources(this.labelOverlapMinBefore, "labelOverlapMinBefore");
            this.labelOverlapMinBefore.Name = "labelOverlapMinBefore";
            // 
            // radioOverlapTimeBefore
            // 
            resources.ApplyResources(this.radioOverlapTimeBefore, "radioOverlapTimeBefore");
            this.radioOverlapTimeBefore.Name = "radioOverlapTimeBefore";
            this.radioOverlapTimeBefore.TabStop = true;
            this.radioOverlapTimeBefore.UseVisualStyleBackColor = true;
            this.radioOverlapTimeBefore.CheckedChanged += new System.EventHandler(this.radioOverlapTimeBefore_CheckedChanged);
            // 
            // radioOverlappedImmediate
            // 
            resources.ApplyResources(this.radioOverlappedImmediate, "radioOverlappedImmediate");
            this.radioOverlappedImmediate.Name = "radioOverlappedImmediate";
            this.radioOverlappedImmediate.TabStop = true;
            this.radioOverlappedImmediate.UseVisualStyleBackColor = true;
            this.radioOverlappedImmediate.CheckedChanged += new System.EventHandler(this.radioOverlappedImmediate_CheckedChanged);
            // 
            // checkEnableOverlappedInjection
            // 
            resources.ApplyResources(this.checkEnableOverlappedInjection, "checkEnableOverlappedInjection");
            this.checkEnableOverlappedInjection.Name = "checkEnableOverlappedInjection";
            this.checkEnableOverlappedInjection.UseVisualStyleBackColor = true;
            this.checkEnableOverlappedInjection.CheckedChanged += new System.EventHandler(this.checkEnableOverlappedInjection_CheckedChanged);
            // 
            // spactBCHeater
            // 
            this.qtyProvider.SetA0_UnitsType(this.spactBCHeater, Agilent.Analytical.UIShared.UnitsTypes.Temperature);
            this.spactBCHeater.Actual = ((double)(0));
            this.spactBCHeater.ActualBackColor = System.Drawing.SystemColors.Control;
            this.spactBCHeater.ActualBorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.spactBCHeater, "spactBCHeater");
            this.spactBCHeater.ActualForeColor = System.Drawing.SystemColors.WindowText;
            this.spactBCHeater.ActualTurnedOn = true;
            this.spactBCHeater.CanTurnOff = false;
            this.qtyProvider.SetMaximumValue(this.spactBCHeater, ((double)(400)));
            this.qtyProvider.SetMinimumValue(this.spactBCHeater, ((double)(0)));
            this.spactBCHeater.Name = "spactBCHeater";
            this.qtyProvider.SetProhibitDecimal(this.spactBCHeater, true);
            this.spactBCHeater.Setpoint = ((double)(0));
            this.spactBCHeater.SetpointBackColor = System.Drawing.SystemColors.Window;
            this.spactBCHeater.SetpointBorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spactBCHeater.SetpointForeColor = System.Drawing.SystemColors.WindowText;
            this.spactBCHeater.SetpointMaximum = ((double)(80));
            this.spactBCHeater.SetpointMinimum = ((double)(0));
            this.spactBCHeater.SetpointTurnedOn = true;
            this.spactBCHeater.ShowActualHeader = true;
            this.spactBCHeater.ShowHeaders = true;
            // 
            // textBCRTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.textBCRTime, Agilent.Analytical.UIShared.UnitsTypes.TimeInterval);
            resources.ApplyResources(this.textBCRTime, "textBCRTime");
            this.qtyProvider.SetMaximumValue(this.textBCRTime, ((double)(60)));
            this.qtyProvider.SetMinimumValue(this.textBCRTime, ((double)(0)));
            this.textBCRTime.Name = "textBCRTime";
            this.qtyProvider.SetNumericFormat(this.textBCRTime, "F0");
            this.qtyProvider.SetProhibitDecimal(this.textBCRTime, true);
            // 
            // textBCRMixSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.textBCRMixSpeed, Agilent.Analytical.UIShared.UnitsTypes.Generic);
            resources.ApplyResources(this.textBCRMixSpeed, "textBCRMixSpeed");
            this.qtyProvider.SetMaximumValue(this.textBCRMixSpeed, ((double)(4000)));
            this.qtyProvider.SetMinimumValue(this.textBCRMixSpeed, ((double)(200)));
            this.textBCRMixSpeed.Name = "textBCRMixSpeed";
            this.qtyProvider.SetProhibitDecimal(this.textBCRMixSpeed, true);
            // 
            // textBCRMixTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.textBCRMixTime, Agilent.Analytical.UIShared.UnitsTypes.Generic);
            resources.ApplyResources(this.textBCRMixTime, "textBCRMixTime");
            this.qtyProvider.SetMaximumValue(this.textBCRMixTime, ((double)(60)));
            this.qtyProvider.SetMinimumValue(this.textBCRMixTime, ((double)(1)));
            this.textBCRMixTime.Name = "textBCRMixTime";
            this.qtyProvider.SetProhibitDecimal(this.textBCRMixTime, true);
            // 
            // textBCRMixCycles
            // 
            this.qtyProvider.SetA0_UnitsType(this.textBCRMixCycles, Agilent.Analytical.UIShared.UnitsTypes.Generic);
            resources.ApplyResources(this.textBCRMixCycles, "textBCRMixCycles");
            this.qtyProvider.SetMaximumValue(this.textBCRMixCycles, ((double)(100)));
            this.qtyProvider.SetMinimumValue(this.textBCRMixCycles, ((double)(1)));
            this.textBCRMixCycles.Name = "textBCRMixCycles";
            this.qtyProvider.SetProhibitDecimal(this.textBCRMixCycles, true);
            // 
            // cmbAlsAction
            // 
            this.cmbAlsAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlsAction.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAlsAction, "cmbAlsAction");
            this.cmbAlsAction.Name = "cmbAlsAction";
            // 
            // groupBarcode
            // 
            this.groupBarcode.Controls.Add(this.grpBCMixer);
            this.groupBarcode.Controls.Add(this.grpBCHeater);
            resources.ApplyResources(this.groupBarcode, "groupBarcode");
            this.groupBarcode.Name = "groupBarcode";
            this.groupBarcode.TabStop = false;
            // 
            // grpBCMixer
            // 
            this.grpBCMixer.Controls.Add(this.textBCRMixSpeed);
            this.grpBCMixer.Controls.Add(this.labelMixSpeed);
            this.grpBCMixer.Controls.Add(this.textBCRMixTime);
            this.grpBCMixer.Controls.Add(this.labelMixTime);
            this.grpBCMixer.Controls.Add(this.textBCRMixCycles);
            this.grpBCMixer.Controls.Add(this.labelMixCycles);
            this.grpBCMixer.Controls.Add(this.checkEnableBCRMixing);
            resources.ApplyResources(this.grpBCMixer, "grpBCMixer");
            this.grpBCMixer.Name = "grpBCMixer";
            this.grpBCMixer.TabStop = false;
            // 
            // labelMixSpeed
            // 
            resources.ApplyResources(this.labelMixSpeed, "labelMixSpeed");
            this.labelMixSpeed.Name = "labelMixSpeed";
            // 
            // labelMixTime
            // 
            resources.ApplyResources(this.labelMixTime, "labelMixTime");
            this.labelMixTime.Name = "labelMixTime";
            // 
            // labelMixCycles
            // 
            resources.ApplyResources(this.labelMixCycles, "labelMixCycles");
            this.labelMixCycles.Name = "labelMixCycles";
            // 
            // checkEnableBCRMixing
            // 
            resources.ApplyResources(this.checkEnableBCRMixing, "checkEnableBCRMixing");
            this.checkEnableBCRMixing.Name = "checkEnableBCRMixing";
            this.checkEnableBCRMixing.UseVisualStyleBackColor = true;
            // 
            // grpBCHeater
            // 
            this.grpBCHeater.Controls.Add(this.checkEnableBCR);
            this.grpBCHeater.Controls.Add(this.spactBCHeater);
            this.grpBCHeater.Controls.Add(this.textBCRTime);
            this.grpBCHeater.Controls.Add(this.label1);
            this.grpBCHeater.Controls.Add(this.checkEnableBCRHeater);
            resources.ApplyResources(this.grpBCHeater, "grpBCHeater");
            this.grpBCHeater.Name = "grpBCHeater";
            this.grpBCHeater.TabStop = false;
            // 
            // checkEnableBCR
            // 
            resources.ApplyResources(this.checkEnableBCR, "checkEnableBCR");
            this.checkEnableBCR.Name = "checkEnableBCR";
            this.checkEnableBCR.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkEnableBCRHeater
            // 
            resources.ApplyResources(this.checkEnableBCRHeater, "checkEnableBCRHeater");
            this.checkEnableBCRHeater.Name = "checkEnableBCRHeater";
            this.checkEnableBCRHeater.UseVisualStyleBackColor = true;
            // 
            // groupInjectionSources
            // 
            this.groupInjectionSources.Controls.Add(this.lstSources);
            resources.ApplyResources(this.groupInjectionSources, "groupInjectionSources");
            this.groupInjectionSources.Name = "groupInjectionSources";
            this.groupInjectionSources.TabStop = false;
            // 
            // lstSources
            // 
            this.lstSources.FormattingEnabled = true;
            resources.ApplyResources(this.lstSources, "lstSources");
            this.lstSources.Name = "lstSources";
            // 
            // lblAlsErrors
            // 
            resources.ApplyResources(this.lblAlsErrors, "lblAlsErrors");
            this.lblAlsErrors.Name = "lblAlsErrors";
            // 
            // AlsExpandedTrayMethodEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAlsErrors);
            this.Controls.Add(this.cmbAlsAction);
            this.Controls.Add(this.groupInjectionSources);
            this.Controls.Add(this.groupOverlap);
            this.Controls.Add(this.groupBarcode);
            this.Name = "AlsExpandedTrayMethodEditorControl";
            this.groupOverlap.ResumeLayout(false);
            this.groupOverlap.PerformLayout();
            this.groupBarcode.ResumeLayout(false);
            this.grpBCMixer.ResumeLayout(false);
            this.grpBCMixer.PerformLayout();
            this.grpBCHeater.ResumeLayout(false);
            this.grpBCHeater.PerformLayout();
            this.groupInjectionSources.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        /// <summary>
        /// Constructor calls InitializeComponent() created by the designer and sets up the controls.
        /// </summary>
        public AlsExpandedTrayMethodEditorControl()
        {
            // Required for the designer support
            InitializeComponent();

            // Runs after InitializeComponent, so the units, limits and formats registered there
            // for each box are in place when binding starts.
            this.qtyProvider.StartupBinding();
            // Any change of validity or value in the provider is raised as this editor's own state
            // change through OnStateChanged.
            this.qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);

            // Depending on language, the tab order of controls may need to change
            Utility.ReorderControls(this);

            // Raises the heater group and then the mixer group to the top of the z-order inside
            // groupBarcode, so the mixer ends up frontmost.
            this.grpBCHeater.BringToFront();
            this.grpBCMixer.BringToFront();
            Utility.DisableCheckBoxSiblings(checkEnableBCRHeater);
            Utility.DisableCheckBoxSiblings(checkEnableBCRMixing);

            // The order of these items is a contract: index 0 is pause, 1 is skip and 2 is abort,
            // matching the switches in RefreshUI and Extract; reordering them would map a
            // selection to a different SequenceAction.
            cmbAlsAction.Items.Add(u18N.ALS_ERROR_PAUSE);
            cmbAlsAction.Items.Add(u18N.ALS_ERROR_SKIP);
            cmbAlsAction.Items.Add(u18N.ALS_ERROR_ABORT);

        }


        /// <summary>
        /// Does nothing unless the status carries a barcode heater actual. The first time one
        /// arrives (HasActual is false), the control is switched to its online look before the
        /// value is shown.
        /// </summary>
        public override void DistributeStatusInfo(StatusEx statusEx)
        {
            // Fill in the heater barcode actual if it's known
            if (!statusEx.status.ALS.BarcodeHeaterActualSpecified)
                return;
            if (!this.spactBCHeater.HasActual)
                this.SetupActuals(true);
            this.spactBCHeater.Actual = statusEx.status.ALS.BarcodeHeaterActual;
        }


        /// <summary>
        /// SetActualsLookAndFeel is handed the setpoint control together with the provider; the
        /// header setpoint text is saved before that call and restored after it, so the header
        /// keeps its text whatever that call sets.
        /// </summary>
        private void SetupActuals(bool isOnline)
        {
            string oldText = this.spactBCHeater.HeaderSetpointText;
            this.theMethodEditor.SetActualsLookAndFeel(isOnline, new SetpointAndActual[] { this.spactBCHeater }, this.qtyProvider);
            this.spactBCHeater.HeaderSetpointText = oldText;
        }

        public override MethodEditor theMethodEditor
        {
            get { return base.theMethodEditor; }
            // Assigning an editor applies the offline look at once; DistributeStatusInfo later
            // switches to the online look when data arrives.
            set { base.theMethodEditor = value; this.SetupActuals(false); }
        }

        private void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// Validity is judged only by qtyProvider.AreOK, that is, by the values in the boxes the
        /// provider manages.
        /// </summary>
        public override bool ValidateChildren()
        {
            return qtyProvider.AreOK();
        }

        public ALSTrayInfo TrayConfig
        {
            get { return m_trayConfig; }
            set { m_trayConfig = value; }
        }

        public ALSTrayControl TrayMethod
        {
            get { return m_trayMethod; }
            set { m_trayMethod = value; }
        }

        public MethodSupplement Supplement
        {
            get { return m_methodSupplement; }
            set { m_methodSupplement = value; }
        }

        /// <summary>
        /// Rebuilds the source list on each call. With SourcesInMethod false (the default) the list
        /// stays empty and the group is hidden. Otherwise every injector description of every
        /// inject location is added, followed by a final "EXTERNAL" entry, and the entry whose ID
        /// matches the supplement's InjectorID is selected.
        /// </summary>
        public void ShowInjectionSources(GasChromatograph gc)
        {
            lstSources.Items.Clear();
            bool showSources = Utility.GetConfigSetting<bool>("SourcesInMethod", false);
            if (showSources)
            {
                IRCInjectorInfo injInfo;
                gc.GetInjectorInfo(out injInfo);
                // A null injector info, location list or description list is skipped rather than
                // treated as an error, so only the EXTERNAL entry may end up listed.
                if (injInfo != null && injInfo.InjectLocation != null)
                {
                    foreach(IRCInjectLocationType locationType in injInfo.InjectLocation)
                    {
                        if(locationType.InjectorDescriptions!=null)
                        {
                            foreach(IRCInjectorDescription description in locationType.InjectorDescriptions)
                            {
                                this.lstSources.Items.Add(new InjectorDescriptionEx(description));
                            }
                        }
                    }
                }
                {
                    // Added whenever sources are shown, so in that case the list always holds at
                    // least this one item.
                    InjectorDescriptionEx ext = new InjectorDescriptionEx(new InjectorDescriptionHelper());
                    ext.injector.ID = "EXTERNAL";
                    ext.injector.Name = u18N.GC_External;
                    this.lstSources.Items.Add(ext);
                    // With no supplement the ID to match is String.Empty; if no entry has that ID,
                    // nothing is selected here and the fallback below picks index 0.
                    string activeInjectorID = (m_methodSupplement == null) ? String.Empty : m_methodSupplement.InjectorID;
                    for (int i = 0; i < this.lstSources.Items.Count; i++)
                    {
                        // The first matching ID wins, so if two entries share an ID the earlier
                        // one is selected.
                        if (activeInjectorID == ((InjectorDescriptionEx)lstSources.Items[i]).injector.ID)
                        {
                            lstSources.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            if (this.lstSources.Items.Count > 0)
            {
                this.groupInjectionSources.Visible = true;
                // Makes sure Extract always finds a selection while the group is visible.
                if (this.lstSources.SelectedIndex < 0)
                    this.lstSources.SelectedIndex = 0;
            }
            else
                this.groupInjectionSources.Visible = false;
        }

        /// <summary>
        /// Insert the code necessary to update the control's
        /// state due to a method change or any other.
        /// This method assumes that TrayConfig, Supplement, and TrayMethod are set up.
        /// </summary>
        public void RefreshUI()
        {
            // The error action and overlap controls are refreshed only when a supplement is
            // present; the barcode part below is handled separately.
            if (Supplement != null)
            {
                try
                {
                    // When DataSystemRecoverableErrors is true, the error action selector is
                    // hidden regardless of the injectors present.
                    bool dataSystemRecoverableErrors = Utility.GetConfigSetting<bool>("DataSystemRecoverableErrors", false);

                    if (!dataSystemRecoverableErrors)
                    {
                        // The selector is shown only when the configuration reports a front or a
                        // back injector.
                        if (m_GC.ContextualMethod.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present ||
                            m_GC.ContextualMethod.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Present)
                        {
                            this.cmbAlsAction.Visible = true;
                            this.lblAlsErrors.Visible = true;
                            // Maps abort to 2 and skip to 1; any other action, including pause,
                            // maps to 0.
                            switch (Supplement.AlsErrorAction)
                            {
                                case SequenceAction.abort:
                                    this.cmbAlsAction.SelectedIndex = 2;
                                    break;
                                case SequenceAction.skip:
                                    this.cmbAlsAction.SelectedIndex = 1;
                                    break;
                                default:
                                    this.cmbAlsAction.SelectedIndex = 0;
                                    break;
                            }
                        }
                        else
                        {
                            this.lblAlsErrors.Visible = false;
                            this.cmbAlsAction.Visible = false;
                        }
                    }
                    else
                    {
                        this.lblAlsErrors.Visible = false;
                        this.cmbAlsAction.Visible = false;
                    }
                }
                catch
                {
                    // Any exception while reading the configuration chain, for example a null
                    // reference along it, hides the selector instead of propagating.
                    this.lblAlsErrors.Visible = false;
                    this.cmbAlsAction.Visible = false;
                }
                // Caps the before delay at the method's run time, replacing the designer limit of
                // 999.99; the after delay keeps its 999.99 cap.
                this.qtyProvider.SetMaximumValue(this.textOverlapDelayBefore, m_GC.RunTime());
                // Only the Immediate and Delayed branches below check the box again.
                this.checkEnableOverlappedInjection.Checked = false;
                // In this branch EnableOverlapFields is not called. The mode checks below still
                // run, so the boxes are still loaded and Extract still reads them.
                if (Utility.GetConfigSetting<bool>("HideOverlap", false))
                {
                    // Hide the overlap group completely, make sources groupbox equal to it
                    this.groupOverlap.Visible = false;
                    // Moves the sources group into the horizontal position the overlap group
                    // occupied.
                    this.groupInjectionSources.Left = this.groupOverlap.Left;
                }
                else if (Supplement.overlappedInjectionMode == MethodSupplement.OverlappedInjectionMode.Off)
                {
                    EnableOverlapFields(false);
                    this.radioOverlappedImmediate.Checked = true;
                }
                else
                    EnableOverlapFields(true);

                if (Supplement.overlappedInjectionMode == MethodSupplement.OverlappedInjectionMode.Immediate)
                {
                    this.radioOverlappedImmediate.Checked = true;
                    this.checkEnableOverlappedInjection.Checked = true;
                }
                else if (Supplement.overlappedInjectionMode == MethodSupplement.OverlappedInjectionMode.Delayed)
                {
                    // The sign of the stored delay selects the box: -2.5 shows 2.5 in the before
                    // box, 3 shows 3 in the after box, and 0 falls into the before branch.
                    double dly = Supplement.overlappedInjectionDelay;
                    if (dly <= 0.0)
                    {
                        this.qtyProvider.SetRawValue(this.textOverlapDelayBefore, -dly);
                        this.radioOverlapTimeBefore.Checked = true;
                        this.textOverlapDelayBefore.Enabled = true;
                    }
                    else
                    {
                        this.qtyProvider.SetRawValue(this.textOverlapDelayAfter, dly);
                        this.radioOverlapTimeAfter.Checked = true;
                        this.textOverlapDelayAfter.Enabled = true;
                    }
                    this.checkEnableOverlappedInjection.Checked = true;
                }
            }

            // Handled independently of Supplement, so the barcode group is refreshed even when no
            // supplement is set.
            if (TrayMethod != null)
            {
                // Set units
                this.qtyProvider.SetDisplayUnits(this.textBCRMixTime, u18N.second);
                this.qtyProvider.SetDisplayUnits(this.textBCRMixSpeed, "rpm");
                this.checkEnableBCR.Checked = TrayMethod.UseBarcodeReader;
                // With no heating object only the checkbox is cleared; the setpoint and time boxes
                // keep their previous values. The mixing branch below does the same.
                if (TrayMethod.BCRHeating == null)
                {
                    // If we don't have a heating object, then heating just isn't enabledfor this tray type
                    this.checkEnableBCRHeater.Checked = false;
                }
                else
                {
                    this.checkEnableBCRHeater.Checked = TrayMethod.BCRHeating.Enable;
                    this.spactBCHeater.Setpoint = TrayMethod.BCRHeating.Setpt;
                    this.qtyProvider.SetRawValue(this.textBCRTime, TrayMethod.BCRHeating.Duration);
                }

                if (TrayMethod.Mixing == null)
                {
                    // If we don't have a mixing object, then mixing just isn't enabled for this tray type
                    this.checkEnableBCRMixing.Checked = false;
                }
                else
                {
                    this.checkEnableBCRMixing.Checked = TrayMethod.Mixing.Enable;
                    this.qtyProvider.SetRawValue(this.textBCRMixCycles, TrayMethod.Mixing.Cycles);
                    this.qtyProvider.SetRawValue(this.textBCRMixTime, TrayMethod.Mixing.Time);
                    this.qtyProvider.SetRawValue(this.textBCRMixSpeed, TrayMethod.Mixing.Speed);
                }

                // Even with a tray method, the barcode group is enabled only when the tray
                // configuration reports a barcode reader.
                this.groupBarcode.Enabled = TrayConfig.BCRPresent;
            }
            else
            {
                this.groupBarcode.Enabled = false;
            }

          
        }

        /// <summary>
        /// Extract the state of the UI back into the GC object
        /// </summary>
        /// <param name="gc"></param>
        public void Extract(GasChromatograph gc)
        {
            // No selection (for example an empty, hidden list) stores an empty injector ID.
            gc.ContextualMethod.supplement.InjectorID = (this.lstSources.SelectedIndex < 0) ? String.Empty : ((InjectorDescriptionEx)lstSources.Items[lstSources.SelectedIndex]).injector.ID;
            // An unchecked enable box stores Off whatever radio is selected. If the box is checked
            // but no radio is checked, the mode and delay are left unchanged.
            if (!this.checkEnableOverlappedInjection.Checked)
                gc.ContextualMethod.supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.Off;
            else if (radioOverlappedImmediate.Checked)
                gc.ContextualMethod.supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.Immediate;
            else if (radioOverlapTimeBefore.Checked)
            {
                // Reverses the sign convention of RefreshUI: entering 2.5 in the before box stores
                // -2.5, which RefreshUI shows again as 2.5 in the before box.
                gc.ContextualMethod.supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.Delayed;
                // Offset is negative, user is only entering the duration
                gc.ContextualMethod.supplement.overlappedInjectionDelay = -qtyProvider.GetRawValue(textOverlapDelayBefore);
            }
            else if (radioOverlapTimeAfter.Checked)
            {
                gc.ContextualMethod.supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.Delayed;
                // Offset is positive, user is only entering the duration
                gc.ContextualMethod.supplement.overlappedInjectionDelay = qtyProvider.GetRawValue(textOverlapDelayAfter);
            }
            
            //set ALSTrayControl properties
            if (this.TrayConfig.BCRPresent)
            {
                // Barcode settings are written only when a reader is present; otherwise the tray
                // method is left untouched.
                gc.ContextualMethod.method.Sampler.Tray.UseBarcodeReader = this.checkEnableBCR.Checked;

                // A missing heating or mixing object is created first so its values can be set;
                // after a save, RefreshUI will find both objects present.
                if (gc.ContextualMethod.method.Sampler.Tray.BCRHeating == null)
                    gc.ContextualMethod.method.Sampler.Tray.BCRHeating = new ALSSampleBCRHeatingControl();
                gc.ContextualMethod.method.Sampler.Tray.BCRHeating.Enable = this.checkEnableBCRHeater.Checked;
                gc.ContextualMethod.method.Sampler.Tray.BCRHeating.Setpt = this.spactBCHeater.Setpoint;
                // Casting truncates any fraction; the provider prohibits decimals in these boxes
                // and limits them to 0–60 for heat time, 1–100 cycles, 1–60 mix time and 200–4000
                // speed.
                gc.ContextualMethod.method.Sampler.Tray.BCRHeating.Duration = (uint)this.qtyProvider.GetRawValue(this.textBCRTime);

                if (gc.ContextualMethod.method.Sampler.Tray.Mixing == null)
                    gc.ContextualMethod.method.Sampler.Tray.Mixing = new ALSSampleMixingControl();
                gc.ContextualMethod.method.Sampler.Tray.Mixing.Enable = this.checkEnableBCRMixing.Checked;
                gc.ContextualMethod.method.Sampler.Tray.Mixing.Cycles = (int)this.qtyProvider.GetRawValue(this.textBCRMixCycles);
                gc.ContextualMethod.method.Sampler.Tray.Mixing.Time = (uint)this.qtyProvider.GetRawValue(this.textBCRMixTime);
                gc.ContextualMethod.method.Sampler.Tray.Mixing.Speed = (int)this.qtyProvider.GetRawValue(this.textBCRMixSpeed);
            }

            // A selection of -1 (nothing chosen) falls to the default and saves pause. When the
            // selector is hidden, RefreshUI does not set it, so whatever index it last held is
            // saved.
            switch (cmbAlsAction.SelectedIndex)
            {
                case 2:
                    gc.ContextualMethod.supplement.AlsErrorAction = SequenceAction.abort;
                    break;
                case 1:
                    gc.ContextualMethod.supplement.AlsErrorAction = SequenceAction.skip;
                    break;
                default:
                    gc.ContextualMethod.supplement.AlsErrorAction = SequenceAction.pause;
                    break;
            }
        }

        /// <summary>
        /// Manually set the appropriate UI objects to be enabled/disabled based on a parameter
        /// </summary>
        /// <param name="bEnabled"></param>
        private void EnableOverlapFields(bool bEnabled)
        {
            // Shown even when the fields are disabled, unless HideOverlap hides it.
            this.groupOverlap.Visible = !Utility.GetConfigSetting<bool>("HideOverlap", false);
            // The labels are enabled together with their radios, so the whole group greys out as
            // one when overlap is off.
            this.radioOverlappedImmediate.Enabled = bEnabled;
            this.radioOverlapTimeBefore.Enabled = bEnabled;
            this.textOverlapDelayBefore.Enabled = bEnabled;
            this.labelOverlapMinBefore.Enabled = bEnabled;
            this.radioOverlapTimeAfter.Enabled = bEnabled;
            this.textOverlapDelayAfter.Enabled = bEnabled;
            this.labelOverlapMinAfter.Enabled = bEnabled;
            // Must run after the lines above, because it overrides the delay boxes: each is enabled
            // only when its radio is checked and overlap is enabled.
            EnableOverlapText();
        }

        /// <summary>
        /// Enabled/disable the overlap delay edit boxes
        /// </summary>
        private void EnableOverlapText()
        {
            // Each box is enabled only when the master checkbox and its own radio are both
            // checked; for example, with overlap on and Before selected, the before box is enabled
            // and the after box is not.
            this.textOverlapDelayBefore.Enabled = this.radioOverlapTimeBefore.Checked && this.checkEnableOverlappedInjection.Checked;
            this.textOverlapDelayAfter.Enabled = this.radioOverlapTimeAfter.Checked && this.checkEnableOverlappedInjection.Checked;
        }

        /// <summary>
        /// Handles general enabling/disabling of all subelements of Overlap
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEnableOverlappedInjection_CheckedChanged(object sender, EventArgs e)
        {
            // Enable/disable groupOverlap subfields
            if (this.checkEnableOverlappedInjection.CheckState == CheckState.Checked)
                EnableOverlapFields(true);
            else if (this.checkEnableOverlappedInjection.CheckState == CheckState.Unchecked)
                EnableOverlapFields(false);
        }

        /// <summary>
        /// Selecting another radio in the group unchecks this one, so this handler also runs then
        /// and refreshes both delay boxes.
        /// </summary>
        private void radioOverlappedImmediate_CheckedChanged(object sender, EventArgs e)
        {
            // Enable/disable delay edit boxes
            EnableOverlapText();
        }

        private void radioOverlapDelayed_CheckedChanged(object sender, EventArgs e)
        {
            // Enable/disable delay edit boxes
            EnableOverlapText();
        }

        /// <summary>
        /// As with Immediate, this runs both when After is selected and when it is cleared by
        /// another radio.
        /// </summary>
        private void radioOverlapTimeAfter_CheckedChanged(object sender, EventArgs e)
        {
            // Enable/disable delay edit boxes
            EnableOverlapText();
        }

        private void checkUseBCR_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selecting Before clears whichever other radio was checked, and that radio's handler
        /// calls EnableOverlapText, so the before box is still enabled in that case.
        /// </summary>
        private void radioOverlapTimeBefore_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Wraps a description so the list box shows its Name through ToString, while the ID stays
        /// reachable for matching in ShowInjectionSources and for saving in Extract.
        /// </summary>
        private class InjectorDescriptionEx
        {
            public IRCInjectorDescription injector;
            public InjectorDescriptionEx(IRCInjectorDescription injector)
            {
                this.injector = injector;
            }
            public override string ToString()
            {
                return injector.Name;
            }

        }

    }
}
