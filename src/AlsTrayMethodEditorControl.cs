/*
 * Edits the autosampler tray part of a GC method: which injection source is used, whether and when
 * overlapped injection happens, and the action taken on an ALS error. The caller sets Supplement
 * and then calls ShowInjectionSources to fill the source list and RefreshUI to copy the supplement
 * into the controls. Both read m_methodSupplement, so Supplement must be set before either call.
 * Extract writes the control state back into the supplement of the method of the gc it is given.
 * The quantity provider range-checks the two delay boxes, and its state feeds both
 * ValidateChildren and this editor's StateChanged event.
 */
using System;
using Agilent.Analytical.GC7890.GCModel;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.Als;
using Agilent.Analytical.GC7890.Editors;
using Agilent.Analytical.GC7890.Utility;
using Agilent.Analytical.GC7890.DataHelper;
using Agilent.Analytical.UIShared;
using System.Windows.Forms;
using Agilent.RapidControl.DataInterfaces;
namespace Agilent.Analytical.GC7890.Als
{
    public partial class AlsTrayMethodEditorControl : GCComponentEditor
    {
        private ALSTrayInfo m_trayConfig ;
        public ALSTrayInfo TrayConfig
        {
            get { return m_trayConfig; }
            set { m_trayConfig = value; }
        }

        private ALSTrayControl m_trayMethod ;
        public ALSTrayControl TrayMethod
        {
            get { return m_trayMethod; }
            set { m_trayMethod = value; }
        }

        /// <summary>
        /// Source of the values RefreshUI shows and of the injector ID that ShowInjectionSources
        /// restores. When it is null, RefreshUI does nothing and the restore looks for an empty ID.
        /// </summary>
        private MethodSupplement m_methodSupplement;
        public MethodSupplement Supplement
        {
            get { return m_methodSupplement; }
            set { m_methodSupplement = value; }
        }

        public AlsTrayMethodEditorControl()
        {
            InitializeComponent();
            qtyProvider.StartupBinding();
            qtyProvider.StateChanged += new EventHandler<EventArgs>(qtyProvider_StateChanged);
            Utility.ReorderControls(this);
            // The item order Pause, Skip, Abort gives indices 0, 1 and 2, which RefreshUI and
            // Extract map to SequenceAction. Reordering these lines would break both switches.
            cmbAlsAction.Items.Add(u18N.ALS_ERROR_PAUSE);
            cmbAlsAction.Items.Add(u18N.ALS_ERROR_SKIP);
            cmbAlsAction.Items.Add(u18N.ALS_ERROR_ABORT);
        }

        void qtyProvider_StateChanged(object sender, EventArgs e)
        {
            OnStateChanged(e);
        }

        /// <summary>
        /// Validity rests only on the quantity provider, which checks the two delay boxes. The
        /// source list and the error-action combo are not checked.
        /// </summary>
        public override bool ValidateChildren()
        {
            return qtyProvider.AreOK ();
        }

        /// <summary>
        /// The list is rebuilt only when the SourcesInMethod setting is true. Otherwise it stays
        /// empty, the group is hidden, and Extract later stores an empty InjectorID.
        /// </summary>
        public void ShowInjectionSources(GasChromatograph gc)
        {
            lstSources.Items.Clear();
            bool sourcesInMethod=Utility.GetConfigSetting<bool>("SourcesInMethod",false);
            
            if (sourcesInMethod == true)
            {
                IRCInjectorInfo injectorInfo;
                gc.GetInjectorInfo(out injectorInfo);

                if (injectorInfo != null && injectorInfo.InjectLocation != null)
                {
                    foreach (IRCInjectLocationType locationType in injectorInfo.InjectLocation)
                    {
                        // Locations with a null description collection are skipped rather than
                        // failing the loop.
                        if (locationType.InjectorDescriptions != null)
                        {
                            foreach (IRCInjectorDescription description in locationType.InjectorDescriptions)
                            {
                                lstSources.Items.Add(new InjectorDescriptionEx(description));
                            }
                        }
                    }
                }

                // The external injector is always available as an injection source
                InjectorDescriptionEx external = new InjectorDescriptionEx(new InjectorDescriptionHelper());
                // This ID is what Extract stores when the external entry is chosen, and what the
                // restore loop below compares against.
                external.injector.ID = "EXTERNAL";
                external.injector.Name = u18N.GC_External;
                lstSources.Items.Add(external);

                // Restore the last selection, if any
                string injectorId = (m_methodSupplement == null) ? String.Empty : m_methodSupplement.InjectorID;

                // Ordinal string comparison is used, and the first matching item wins if IDs
                // repeat.
                for (int i = 0; i < lstSources.Items.Count; i++)
                {
                    if (injectorId == ((InjectorDescriptionEx)lstSources.Items[i]).injector.ID)
                    {
                        lstSources.SelectedIndex = i;
                        break;
                    }
                }
            }

            if (lstSources.Items.Count > 0)
            {
                groupInjectionSources.Visible = true;

                // Falls back to the first entry when no saved ID matched. For example, with two
                // injectors plus external and a saved ID found in none of them, index 0 is
                // selected.
                if (lstSources.SelectedIndex < 0)
                {
                    lstSources.SelectedIndex = 0;
                }
            }
            else
            {
                groupInjectionSources.Visible = false;
            }
        }

        public void RefreshUI()
        {
            if (m_methodSupplement != null)
            {
                // Limits the before-run delay to the method's run time. The after-run box keeps
                // the 999.99 maximum set in InitializeComponent.
                qtyProvider.SetMaximumValue(textOverlapDelayBefore, m_GC.RunTime());

                // Only the IMMEDIATE and DELAYED branches below check the box again.
                checkEnableOverlappedInjection.Checked = false;

                // HideOverlap hides the group and moves the source group into its place. The
                // radios and boxes are still set below, so Extract reads the stored mode even
                // though the user cannot see it.
                if (Utility.GetConfigSetting<bool>("HideOverlap", false))
                {
                    groupOverlap.Visible = false;
                    groupInjectionSources.Left = groupOverlap.Left;
                }
                else if (m_methodSupplement.overlappedInjectionMode == MethodSupplement.OverlappedInjectionMode.NONE)
                {
                    EnableOverlapFields(false);

                    // For NONE, Immediate is preselected, so later ticking the box starts from
                    // immediate mode.
                    radioOverlappedImmediate.Checked = true;
                }
                else
                {
                    EnableOverlapFields(true);
                }

                if (m_methodSupplement.overlappedInjectionMode == MethodSupplement.OverlappedInjectionMode.IMMEDIATE)
                {
                    radioOverlappedImmediate.Checked = true;
                    // Because the box was cleared first, setting it to true always raises
                    // CheckedChanged. Its handler enables the overlap fields and recomputes which
                    // delay box is editable.
                    checkEnableOverlappedInjection.Checked = true;
                }
                else if (m_methodSupplement.overlappedInjectionMode == MethodSupplement.OverlappedInjectionMode.DELAYED)
                {
                    double delay = m_methodSupplement.overlappedInjectionDelay;

                    // The sign of the delay encodes the side. A value of -30 shows 30 in the
                    // before box, 45 shows 45 in the after box, and 0 goes to the before side.
                    if (delay <= 0.0)
                    {
                        qtyProvider.SetRawValue(textOverlapDelayBefore, -delay);
                        radioOverlapTimeBefore.Checked = true;
                        // Checking the radio fires EnableOverlapText while the box is still
                        // unchecked, which disables the text box. This line re-enables it until
                        // the box is checked below.
                        textOverlapDelayBefore.Enabled = true;
                    }
                    else
                    {
                        qtyProvider.SetRawValue(textOverlapDelayAfter, delay);
                        radioOverlapTimeAfter.Checked = true;
                        textOverlapDelayAfter.Enabled = true;
                    }

                    checkEnableOverlappedInjection.Checked = true;
                }

                // Any exception while reading the configuration chain hides the error-action
                // controls instead of propagating.
                try
                {
                    if (false == Utility.GetConfigSetting<bool>("DataSystemRecoverableErrors", false))
                    {
                        // The error action is offered only when the data-system setting is off and
                        // a front or back ALS injector is present.
                        if (m_GC.ContextualMethod.configuration.GCConfiguration.Fixed.ALS.BackInjector.Present ||
                            m_GC.ContextualMethod.configuration.GCConfiguration.Fixed.ALS.FrontInjector.Present)
                        {
                            cmbAlsAction.Visible = true;
                            lblAlsErrors.Visible = true;
                            // ABORT maps to 2, SKIP to 1, and any other value, including PAUSE, to
                            // 0, matching the constructor's item order.
                            switch (m_methodSupplement.AlsErrorAction)
                            {
                                case SequenceAction.ABORT:
                                    cmbAlsAction.SelectedIndex = 2;
                                    break;
                                case SequenceAction.SKIP:
                                    cmbAlsAction.SelectedIndex = 1;
                                    break;
                                default:
                                    cmbAlsAction.SelectedIndex = 0;
                                    break;
                            }
                        }
                        else
                        {
                            lblAlsErrors.Visible = false;
                            cmbAlsAction.Visible = false;
                        }
                    }
                    else
                    {
                        lblAlsErrors.Visible = false;
                        cmbAlsAction.Visible = false;

                    }
                }
                catch
                {

                    lblAlsErrors.Visible = false;
                    cmbAlsAction.Visible = false;

                }
            }
        }

        public void Extract(GasChromatograph gc)
        {
            // An empty ID is stored when no source is selected, for example when the list was
            // never filled.
            gc.ContextualMethod.supplement.InjectorID = (lstSources.SelectedIndex > -1) ? ((InjectorDescriptionEx)lstSources.Items[lstSources.SelectedIndex]).injector.ID : String.Empty;

            // NONE and IMMEDIATE leave overlappedInjectionDelay untouched. If the box is ticked
            // but no radio is checked, the mode and the delay both keep their earlier values.
            if (checkEnableOverlappedInjection.Checked == false)
            {
                gc.ContextualMethod.supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.NONE;
            }
            else if (radioOverlappedImmediate.Checked)
            {
                gc.ContextualMethod.supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.IMMEDIATE;
            }
            else if (radioOverlapTimeBefore.Checked)
            {
                gc.ContextualMethod.supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.DELAYED;
                // Negating restores the encoding that RefreshUI reads: 30 in the before box is
                // stored as -30.
                gc.ContextualMethod.supplement.overlappedInjectionDelay = -qtyProvider.GetRawValue(textOverlapDelayBefore);
            }
            else if (radioOverlapTimeAfter.Checked)
            {
                gc.ContextualMethod.supplement.overlappedInjectionMode = MethodSupplement.OverlappedInjectionMode.DELAYED;
                gc.ContextualMethod.supplement.overlappedInjectionDelay = qtyProvider.GetRawValue(textOverlapDelayAfter);
            }

            // A combo that was hidden and never given a selection still has index -1, which falls
            // to the default and stores PAUSE.
            switch (cmbAlsAction.SelectedIndex)
            {
              case 2:
                    gc.ContextualMethod.supplement.AlsErrorAction = SequenceAction.ABORT;
                    break;
                case 1:
                gc.ContextualMethod.supplement.AlsErrorAction = SequenceAction.SKIP;
                    break;

              default:

                    gc.ContextualMethod.supplement.AlsErrorAction = SequenceAction.PAUSE;
                    break;   
           
           
            }
            
        }

        public override string HelpTopic
        {
            get { return "Acquisition/injector/tray.htm"; }
        }

        #region Handlers

        /// <summary>
        /// Only the Checked and Unchecked states toggle the fields; Indeterminate changes nothing.
        /// </summary>
        private void checkEnableOverlappedInjection_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkEnableOverlappedInjection.CheckState == CheckState.Checked)
            {
                EnableOverlapFields(true);
            }
            else if (this.checkEnableOverlappedInjection.CheckState == CheckState.Unchecked)
            {
                EnableOverlapFields(false);
            }
        }

        /// <summary>
        /// All three radios route here. Each switch raises CheckedChanged for both the radio losing
        /// and the radio gaining the check, and either call gives the same final result.
        /// </summary>
        private void radioOverlappedImmediate_CheckedChanged(object sender, EventArgs e)
        {
            EnableOverlapText();
        }

        private void radioOverlapDelayed_CheckedChanged(object sender, EventArgs e)
        {
            EnableOverlapText();
        }

        private void radioOverlapTimeAfter_CheckedChanged(object sender, EventArgs e)
        {
            EnableOverlapText();
        }

        private void checkUseBCR_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion
        #region Private Methods

        /// <summary>
        /// The radios, boxes and labels are first set as a block. EnableOverlapText then narrows
        /// the boxes, so with bEnabled true and Immediate chosen both delay boxes end up disabled.
        /// </summary>
        private void EnableOverlapFields(bool bEnabled)
        {
            // The group is made visible even when the fields are disabled, unless HideOverlap
            // hides it.
            groupOverlap.Visible = !Utility.GetConfigSetting<bool>("HideOverlap", false);
            radioOverlappedImmediate.Enabled = bEnabled;
            radioOverlapTimeBefore.Enabled = bEnabled;
            textOverlapDelayBefore.Enabled = bEnabled;
            labelOverlapMinBefore.Enabled = bEnabled;
            radioOverlapTimeAfter.Enabled = bEnabled;
            textOverlapDelayAfter.Enabled = bEnabled;
            labelOverlapMinAfter.Enabled = bEnabled;
            EnableOverlapText();
        }

        private void EnableOverlapText()
        {
            // A delay box is editable only when its own radio and the enable box are both checked.
            textOverlapDelayBefore.Enabled = radioOverlapTimeBefore.Checked && checkEnableOverlappedInjection.Checked;
            textOverlapDelayAfter.Enabled = radioOverlapTimeAfter.Checked && checkEnableOverlappedInjection.Checked;
        }

        /// <summary>
        /// Wraps a description so that the ListBox shows its Name through ToString, while
        /// ShowInjectionSources and Extract read the ID from the injector field.
        /// </summary>
        class InjectorDescriptionEx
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

        #endregion
    }
}
