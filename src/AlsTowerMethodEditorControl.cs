/*
 * Edits the injector part of a sampler method. RefreshUI copies an ALSInjectorControl into text
 * boxes and combo boxes through qtyProvider, and Extract writes the edited values back into a
 * method passed in. The method stores volumes as whole percentages of the syringe volume and
 * plunger speeds as divisors, so both directions convert using the syringe volume from
 * GetSyringeVolume. The bSpot flag, set inside RefreshUI from InjectorConfig, picks between two
 * layouts: a fixed injection-volume list with a tower fan, or a free injection volume with an
 * injection-type group. The GC, InjectorConfig and InjectorMethod setters, plus
 * ConsumablesChanged, must run before RefreshUI, and RefreshUI must run before Extract and before
 * the plunger radio handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.UIShared.Units;
using Agilent.Analytical.WS7890.Client;
using Agilent.Analytical.GC7890.GCModel;

namespace Agilent.Analytical.GC7890.Als
{
    #region AlsTowerMethodEditorControl Class
    
    /// <summary>
    /// A GCComponentEditor whose validity, help topic and GC hookup are overridden below;
    /// everything else is driven by the fields and control events declared here.
    /// </summary>
    public class AlsTowerMethodEditorControl :
		GCComponentEditor
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupWashesAndPumps;
		private System.Windows.Forms.TableLayoutPanel tableLayoutWashesAndPumps;
		private System.Windows.Forms.TextBox textSolventPostWashB;
		private System.Windows.Forms.Label labelPost;
		private System.Windows.Forms.TextBox textSolventPostWashA;
		private System.Windows.Forms.Label labelSamplePumps;
		private System.Windows.Forms.Label labelSampleWashes;
		private System.Windows.Forms.TextBox textSamplePumps;
		private System.Windows.Forms.Label labelSolventBWashes;
		private System.Windows.Forms.TextBox textSamplePreWash;
		private System.Windows.Forms.Label labelSolventAWashes;
		private System.Windows.Forms.Label labelPre;
		private System.Windows.Forms.TextBox textSolventPreWashB;
		private System.Windows.Forms.TextBox textSolventPreWashA;
		private System.Windows.Forms.GroupBox groupInjection;
		private System.Windows.Forms.ComboBox comboInjectionVolume;
		private System.Windows.Forms.Label labelInjectionVolume;
		private System.Windows.Forms.GroupBox groupSampleDepth;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.CheckBox checkEnableSampleDepth;
		private System.Windows.Forms.TextBox textSampleDepth;
		private System.Windows.Forms.GroupBox groupPlungerSpeed;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPlunger;
		private System.Windows.Forms.TextBox textSampleDrawSpeed;
		private System.Windows.Forms.Label labelDispenseSpeed;
		private System.Windows.Forms.Label labelDrawSpeed;
		private System.Windows.Forms.TextBox textSolventDrawSpeed;
		private System.Windows.Forms.Label labelInjectSpeed;
		private System.Windows.Forms.TextBox textInjectSpeed;
		private System.Windows.Forms.GroupBox groupDwellTime;
		private System.Windows.Forms.TextBox textPostInjectionDwellTime;
		private System.Windows.Forms.TextBox textPreInjectionDwellTime;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label labelSolventSpeed;
		private System.Windows.Forms.Label labelSampleSpeed;
		private System.Windows.Forms.TextBox textSolventDispenseSpeed;
		private System.Windows.Forms.TextBox textSampleDispenseSpeed;
		private System.Windows.Forms.Label labelWashVolume;
		private System.Windows.Forms.ComboBox comboSolventAWashVolume;
		private System.Windows.Forms.ComboBox comboSolventBWashVolume;
		private System.Windows.Forms.ComboBox comboSampleWashVolume;
		private System.Windows.Forms.Label labelViscosityUnit;
		private System.Windows.Forms.Label labelViscosity;
		private System.Windows.Forms.ComboBox comboViscosityDelay;
		private System.Windows.Forms.TextBox textTotalInjectionVolume;
		private System.Windows.Forms.Label labelEquals;
		private System.Windows.Forms.TextBox textLargeVolumeReps;
		private System.Windows.Forms.Label labelMultiply;
		private System.Windows.Forms.Button btnAdvanced;
		private System.Windows.Forms.RadioButton radioSlowPlunger;
		private System.Windows.Forms.RadioButton radioFastPlunger;
		private System.Windows.Forms.RadioButton radioVariablePlunger;
		private System.Windows.Forms.Label labelMultipleInjectionDelay;
		private System.Windows.Forms.TextBox textMultipleInjDelay;
		/// <summary>
		/// Binds units, ranges, display multipliers and raw values to the text boxes. Code reads
		/// and writes values only through GetRawValue and SetRawValue, never through Text.
		/// </summary>
		private Agilent.Analytical.UIShared.QuantityProvider qtyProvider;
		private System.Windows.Forms.GroupBox groupTowerFan;
		private System.Windows.Forms.CheckBox checkTowerFanOnOff;
		private System.Windows.Forms.TextBox txtInjPercent;
		private System.Windows.Forms.GroupBox grpInjectionType;
		private System.Windows.Forms.Label labelLayer3Vol;
		private System.Windows.Forms.Label labelLayer2Vol;
		private System.Windows.Forms.TextBox textLayer3Vol;
		private System.Windows.Forms.TextBox textLayer2Vol;
		private System.Windows.Forms.RadioButton radioSandwichInj2;
		private System.Windows.Forms.RadioButton radioStandardInj;
		private System.Windows.Forms.RadioButton radioLVInj;
		private System.Windows.Forms.RadioButton radioSandwichInj3;
		private System.Windows.Forms.Label lblAirGap3;
		private System.Windows.Forms.Label lblAirGap2;
		private System.Windows.Forms.TextBox textAirGap3;
		private System.Windows.Forms.TextBox textAirGap2;
		private System.Windows.Forms.Label lblAirGap1;
		private System.Windows.Forms.TextBox textAirGap1;
		private System.Windows.Forms.Label lblSyringeVolumeUsed;
		private System.Windows.Forms.Label lblCalculatedVol;
		private System.Windows.Forms.Button btnInstallSyringe;
		private System.Windows.Forms.TextBox txtDescribeSyringe;
		private System.Windows.Forms.FlowLayoutPanel flpPlungerSpeed;
		/// <summary>
		/// Set in the GC setter from whether the control's Name contains "Front". It selects
		/// FrontSyringe or BackSyringe and syringe location 1 or 2.
		/// </summary>
		private bool m_isFront = false;
		/// <summary>
		/// Null until ConsumablesChanged or the GC setter fills it. A placeholder syringe has an Id
		/// below zero.
		/// </summary>
		private Agilent.Analytical.AgGCDB.Syringe m_syringe;	// from DB
		private ALSInjectorInfo m_injectorConfig;			// from reading a method
		private ALSInjectorVariableInfo m_injectorSoftConfig;		// from reading a method
		

		
		/// <summary>
		/// False until RefreshUI sets it. It changes the wash-volume list and its index mapping,
		/// which fields are visible, and whether Extract writes the injection mode and air gaps.
		/// </summary>
		bool bSpot = false;
		/// <summary>
		/// Syringe volume from the last RefreshUI, raised to SYRINGE_VOLUME_RANGE_MIN when smaller.
		/// The plunger-speed conversions use it, so a volume of zero can never reach them.
		/// </summary>
		double m_syringeVolume;
		

		
		/// <summary>
		/// Assigned through InjectorMethod. RefreshUI fills the method fields only when it is
		/// non-null.
		/// </summary>
		private ALSInjectorControl m_injectorMethod = null;

        
        /// <summary>
        /// RefreshUI assigns the same reference as m_injectorMethod. Changes made through it by the
        /// plunger handlers and Extract land directly in the caller's method object.
        /// </summary>
        private ALSInjectorControl m_injectorMethodForEdit = null;
 
		/// <summary>
		/// Only stored and returned by ALSInletInfo here.
		/// </summary>
		private Agilent.Analytical.GC7890.GCModel.GCInlet m_InletInfo;
		
		// Release any resources used by the editor control.
		protected override void Dispose( bool disposing )
		{
			// components owns qtyProvider, because the provider is constructed with
			// this.components. Disposing the container therefore disposes the provider as well.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the controls and gives qtyProvider its default limits: wash and pump counts are
		/// integers from 0 to 15, large-volume reps are integers from 1 to 99 starting at 1, draw
		/// speeds run 6–600 and dispense speeds 2–6000. RefreshUI replaces several of these limits
		/// through SetRange once the syringe volume is known. The Validated and CheckedChanged
		/// handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AlsTowerMethodEditorControl));
            this.groupWashesAndPumps = new System.Windows.Forms.GroupBox();
            this.tableLayoutWashesAndPumps = new System.Windows.Forms.TableLayoutPanel();
            this.textSolventPostWashB = new System.Windows.Forms.TextBox();
            this.labelPost = new System.Windows.Forms.Label();
            this.textSolventPostWashA = new System.Windows.Forms.TextBox();
            this.labelSamplePumps = new System.Windows.Forms.Label();
            this.labelSampleWashes = new System.Windows.Forms.Label();
            this.textSamplePumps = new System.Windows.Forms.TextBox();
            this.labelSolventBWashes = new System.Windows.Forms.Label();
            this.textSamplePreWash = new System.Windows.Forms.TextBox();
            this.labelSolventAWashes = new System.Windows.Forms.Label();
            this.labelPre = new System.Windows.Forms.Label();
            this.textSolventPreWashB = new System.Windows.Forms.TextBox();
            this.textSolventPreWashA = new System.Windows.Forms.TextBox();
            this.labelWashVolume = new System.Windows.Forms.Label();
            this.comboSolventAWashVolume = new System.Windows.Forms.ComboBox();
            this.comboSolventBWashVolume = new System.Windows.Forms.ComboBox();
            this.comboSampleWashVolume = new System.Windows.Forms.ComboBox();
            this.labelMultipleInjectionDelay = new System.Windows.Forms.Label();
            this.groupInjection = new System.Windows.Forms.GroupBox();
            this.textMultipleInjDelay = new System.Windows.Forms.TextBox();
            this.textTotalInjectionVolume = new System.Windows.Forms.TextBox();
            this.labelEquals = new System.Windows.Forms.Label();
            this.textLargeVolumeReps = new System.Windows.Forms.TextBox();
            this.labelMultiply = new System.Windows.Forms.Label();
            this.labelInjectionVolume = new System.Windows.Forms.Label();
            this.txtInjPercent = new System.Windows.Forms.TextBox();
            this.comboInjectionVolume = new System.Windows.Forms.ComboBox();
            this.txtDescribeSyringe = new System.Windows.Forms.TextBox();
            this.labelViscosityUnit = new System.Windows.Forms.Label();
            this.labelViscosity = new System.Windows.Forms.Label();
            this.comboViscosityDelay = new System.Windows.Forms.ComboBox();
            this.groupSampleDepth = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkEnableSampleDepth = new System.Windows.Forms.CheckBox();
            this.textSampleDepth = new System.Windows.Forms.TextBox();
            this.groupPlungerSpeed = new System.Windows.Forms.GroupBox();
            this.flpPlungerSpeed = new System.Windows.Forms.FlowLayoutPanel();
            this.radioFastPlunger = new System.Windows.Forms.RadioButton();
            this.radioSlowPlunger = new System.Windows.Forms.RadioButton();
            this.radioVariablePlunger = new System.Windows.Forms.RadioButton();
            this.tableLayoutPlunger = new System.Windows.Forms.TableLayoutPanel();
            this.textSampleDrawSpeed = new System.Windows.Forms.TextBox();
            this.textSolventDrawSpeed = new System.Windows.Forms.TextBox();
            this.labelDispenseSpeed = new System.Windows.Forms.Label();
            this.labelInjectSpeed = new System.Windows.Forms.Label();
            this.labelSampleSpeed = new System.Windows.Forms.Label();
            this.textSolventDispenseSpeed = new System.Windows.Forms.TextBox();
            this.textInjectSpeed = new System.Windows.Forms.TextBox();
            this.textSampleDispenseSpeed = new System.Windows.Forms.TextBox();
            this.labelDrawSpeed = new System.Windows.Forms.Label();
            this.labelSolventSpeed = new System.Windows.Forms.Label();
            this.groupDwellTime = new System.Windows.Forms.GroupBox();
            this.textPostInjectionDwellTime = new System.Windows.Forms.TextBox();
            this.textPreInjectionDwellTime = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.groupTowerFan = new System.Windows.Forms.GroupBox();
            this.checkTowerFanOnOff = new System.Windows.Forms.CheckBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.textLayer3Vol = new System.Windows.Forms.TextBox();
            this.textLayer2Vol = new System.Windows.Forms.TextBox();
            this.textAirGap3 = new System.Windows.Forms.TextBox();
            this.textAirGap2 = new System.Windows.Forms.TextBox();
            this.textAirGap1 = new System.Windows.Forms.TextBox();
            this.grpInjectionType = new System.Windows.Forms.GroupBox();
            this.lblCalculatedVol = new System.Windows.Forms.Label();
            this.lblSyringeVolumeUsed = new System.Windows.Forms.Label();
            this.lblAirGap1 = new System.Windows.Forms.Label();
            this.lblAirGap3 = new System.Windows.Forms.Label();
            this.lblAirGap2 = new System.Windows.Forms.Label();
            this.radioLVInj = new System.Windows.Forms.RadioButton();
            this.radioSandwichInj3 = new System.Windows.Forms.RadioButton();
            this.labelLayer3Vol = new System.Windows.Forms.Label();
            this.labelLayer2Vol = new System.Windows.Forms.Label();
            this.radioSandwichInj2 = new System.Windows.Forms.RadioButton();
            this.radioStandardInj = new System.Windows.Forms.RadioButton();
            this.btnInstallSyringe = new System.Windows.Forms.Button();
            this.groupWashesAndPumps.SuspendLayout();
            this.tableLayoutWashesAndPumps.SuspendLayout();
            this.groupInjection.SuspendLayout();
            this.groupSampleDepth.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupPlungerSpeed.SuspendLayout();
            this.flpPlungerSpeed.SuspendLayout();
            this.tableLayoutPlunger.SuspendLayout();
            this.groupDwellTime.SuspendLayout();
            this.groupTowerFan.SuspendLayout();
            this.grpInjectionType.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupWashesAndPumps
            // 
            this.groupWashesAndPumps.Controls.Add(this.tableLayoutWashesAndPumps);
            resources.ApplyResources(this.groupWashesAndPumps, "groupWashesAndPumps");
            this.groupWashesAndPumps.Name = "groupWashesAndPumps";
            this.groupWashesAndPumps.TabStop = false;
            // 
            // tableLayoutWashesAndPumps
            // 
            resources.ApplyResources(this.tableLayoutWashesAndPumps, "tableLayoutWashesAndPumps");
            this.tableLayoutWashesAndPumps.Controls.Add(this.textSolventPostWashB, 2, 2);
            this.tableLayoutWashesAndPumps.Controls.Add(this.labelPost, 2, 0);
            this.tableLayoutWashesAndPumps.Controls.Add(this.textSolventPostWashA, 2, 1);
            this.tableLayoutWashesAndPumps.Controls.Add(this.labelSamplePumps, 0, 4);
            this.tableLayoutWashesAndPumps.Controls.Add(this.labelSampleWashes, 0, 3);
            this.tableLayoutWashesAndPumps.Controls.Add(this.textSamplePumps, 1, 4);
            this.tableLayoutWashesAndPumps.Controls.Add(this.labelSolventBWashes, 0, 2);
            this.tableLayoutWashesAndPumps.Controls.Add(this.textSamplePreWash, 1, 3);
            this.tableLayoutWashesAndPumps.Controls.Add(this.labelSolventAWashes, 0, 1);
            this.tableLayoutWashesAndPumps.Controls.Add(this.labelPre, 1, 0);
            this.tableLayoutWashesAndPumps.Controls.Add(this.textSolventPreWashB, 1, 2);
            this.tableLayoutWashesAndPumps.Controls.Add(this.textSolventPreWashA, 1, 1);
            this.tableLayoutWashesAndPumps.Controls.Add(this.labelWashVolume, 3, 0);
            this.tableLayoutWashesAndPumps.Controls.Add(this.comboSolventAWashVolume, 3, 1);
            this.tableLayoutWashesAndPumps.Controls.Add(this.comboSolventBWashVolume, 3, 2);
            this.tableLayoutWashesAndPumps.Controls.Add(this.comboSampleWashVolume, 3, 3);
            this.tableLayoutWashesAndPumps.Name = "tableLayoutWashesAndPumps";
            // 
            // textSolventPostWashB
            // 
            this.qtyProvider.SetA0_UnitsType(this.textSolventPostWashB, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textSolventPostWashB, "textSolventPostWashB");
            this.qtyProvider.SetMaximumValue(this.textSolventPostWashB, 15D);
            this.qtyProvider.SetMinimumValue(this.textSolventPostWashB, 0D);
            this.textSolventPostWashB.Name = "textSolventPostWashB";
            this.qtyProvider.SetProhibitDecimal(this.textSolventPostWashB, true);
            // 
            // labelPost
            // 
            resources.ApplyResources(this.labelPost, "labelPost");
            this.labelPost.Name = "labelPost";
            // 
            // textSolventPostWashA
            // 
            this.qtyProvider.SetA0_UnitsType(this.textSolventPostWashA, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textSolventPostWashA, "textSolventPostWashA");
            this.qtyProvider.SetMaximumValue(this.textSolventPostWashA, 15D);
            this.qtyProvider.SetMinimumValue(this.textSolventPostWashA, 0D);
            this.textSolventPostWashA.Name = "textSolventPostWashA";
            this.qtyProvider.SetProhibitDecimal(this.textSolventPostWashA, true);
            // 
            // labelSamplePumps
            // 
            resources.ApplyResources(this.labelSamplePumps, "labelSamplePumps");
            this.labelSamplePumps.Name = "labelSamplePumps";
            // 
            // labelSampleWashes
            // 
            resources.ApplyResources(this.labelSampleWashes, "labelSampleWashes");
            this.labelSampleWashes.Name = "labelSampleWashes";
            // 
            // textSamplePumps
            // 
            this.qtyProvider.SetA0_UnitsType(this.textSamplePumps, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textSamplePumps, "textSamplePumps");
            this.qtyProvider.SetMaximumValue(this.textSamplePumps, 15D);
            this.qtyProvider.SetMinimumValue(this.textSamplePumps, 0D);
            this.textSamplePumps.Name = "textSamplePumps";
            this.qtyProvider.SetProhibitDecimal(this.textSamplePumps, true);
            // 
            // labelSolventBWashes
            // 
            resources.ApplyResources(this.labelSolventBWashes, "labelSolventBWashes");
            this.labelSolventBWashes.Name = "labelSolventBWashes";
            // 
            // textSamplePreWash
            // 
            this.qtyProvider.SetA0_UnitsType(this.textSamplePreWash, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textSamplePreWash, "textSamplePreWash");
            this.qtyProvider.SetMaximumValue(this.textSamplePreWash, 15D);
            this.qtyProvider.SetMinimumValue(this.textSamplePreWash, 0D);
            this.textSamplePreWash.Name = "textSamplePreWash";
            this.qtyProvider.SetProhibitDecimal(this.textSamplePreWash, true);
            // 
            // labelSolventAWashes
            // 
            resources.ApplyResources(this.labelSolventAWashes, "labelSolventAWashes");
            this.labelSolventAWashes.Name = "labelSolventAWashes";
            // 
            // labelPre
            // 
            resources.ApplyResources(this.labelPre, "labelPre");
            this.labelPre.Name = "labelPre";
            // 
            // textSolventPreWashB
            // 
            this.qtyProvider.SetA0_UnitsType(this.textSolventPreWashB, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textSolventPreWashB, "textSolventPreWashB");
            this.qtyProvider.SetMaximumValue(this.textSolventPreWashB, 15D);
            this.qtyProvider.SetMinimumValue(this.textSolventPreWashB, 0D);
            this.textSolventPreWashB.Name = "textSolventPreWashB";
            this.qtyProvider.SetProhibitDecimal(this.textSolventPreWashB, true);
            // 
            // textSolventPreWashA
            // 
            this.qtyProvider.SetA0_UnitsType(this.textSolventPreWashA, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textSolventPreWashA, "textSolventPreWashA");
            this.qtyProvider.SetMaximumValue(this.textSolventPreWashA, 15D);
            this.qtyProvider.SetMinimumValue(this.textSolventPreWashA, 0D);
            this.textSolventPreWashA.Name = "textSolventPreWashA";
            this.qtyProvider.SetProhibitDecimal(this.textSolventPreWashA, true);
            // 
            // labelWashVolume
            // 
            resources.ApplyResources(this.labelWashVolume, "labelWashVolume");
            this.labelWashVolume.Name = "labelWashVolume";
            // 
            // comboSolventAWashVolume
            // 
            this.comboSolventAWashVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSolventAWashVolume.FormattingEnabled = true;
            resources.ApplyResources(this.comboSolventAWashVolume, "comboSolventAWashVolume");
            this.comboSolventAWashVolume.Name = "comboSolventAWashVolume";
            // 
            // comboSolventBWashVolume
            // 
            this.comboSolventBWashVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSolventBWashVolume.FormattingEnabled = true;
            resources.ApplyResources(this.comboSolventBWashVolume, "comboSolventBWashVolume");
            this.comboSolventBWashVolume.Name = "comboSolventBWashVolume";
            // 
            // comboSampleWashVolume
            // 
            this.comboSampleWashVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSampleWashVolume.FormattingEnabled = true;
            resources.ApplyResources(this.comboSampleWashVolume, "comboSampleWashVolume");
            this.comboSampleWashVolume.Name = "comboSampleWashVolume";
            // 
            // labelMultipleInjectionDelay
            // 
            resources.ApplyResources(this.labelMultipleInjectionDelay, "labelMultipleInjectionDelay");
            this.labelMultipleInjectionDelay.Name = "labelMultipleInjectionDelay";
            // 
            // groupInjection
            // 
            this.groupInjection.Controls.Add(this.labelMultipleInjectionDelay);
            this.groupInjection.Controls.Add(this.textMultipleInjDelay);
            this.groupInjection.Controls.Add(this.textTotalInjectionVolume);
            this.groupInjection.Controls.Add(this.labelEquals);
            this.groupInjection.Controls.Add(this.textLargeVolumeReps);
            this.groupInjection.Controls.Add(this.labelMultiply);
            this.groupInjection.Controls.Add(this.labelInjectionVolume);
            this.groupInjection.Controls.Add(this.txtInjPercent);
            this.groupInjection.Controls.Add(this.comboInjectionVolume);
            this.groupInjection.Controls.Add(this.txtDescribeSyringe);
            resources.ApplyResources(this.groupInjection, "groupInjection");
            this.groupInjection.Name = "groupInjection";
            this.groupInjection.TabStop = false;
            // 
            // textMultipleInjDelay
            // 
            this.qtyProvider.SetA0_UnitsType(this.textMultipleInjDelay, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textMultipleInjDelay, "textMultipleInjDelay");
            this.qtyProvider.SetMaximumValue(this.textMultipleInjDelay, 100D);
            this.qtyProvider.SetMinimumValue(this.textMultipleInjDelay, 0D);
            this.textMultipleInjDelay.Name = "textMultipleInjDelay";
            // 
            // textTotalInjectionVolume
            // 
            this.qtyProvider.SetA0_UnitsType(this.textTotalInjectionVolume, Agilent.Analytical.UIShared.UnitsTypes.VOLUME);
            this.textTotalInjectionVolume.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textTotalInjectionVolume, "textTotalInjectionVolume");
            this.textTotalInjectionVolume.Name = "textTotalInjectionVolume";
            this.textTotalInjectionVolume.ReadOnly = true;
            this.textTotalInjectionVolume.TabStop = false;
            // 
            // labelEquals
            // 
            resources.ApplyResources(this.labelEquals, "labelEquals");
            this.labelEquals.Name = "labelEquals";
            // 
            // textLargeVolumeReps
            // 
            this.qtyProvider.SetA0_UnitsType(this.textLargeVolumeReps, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            this.textLargeVolumeReps.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.textLargeVolumeReps, "textLargeVolumeReps");
            this.qtyProvider.SetMaximumValue(this.textLargeVolumeReps, 99D);
            this.qtyProvider.SetMinimumValue(this.textLargeVolumeReps, 1D);
            this.textLargeVolumeReps.Name = "textLargeVolumeReps";
            this.qtyProvider.SetProhibitDecimal(this.textLargeVolumeReps, true);
            this.qtyProvider.SetRawValue(this.textLargeVolumeReps, 1D);
            this.textLargeVolumeReps.Validated += new System.EventHandler(this.textLargeVolumeReps_Validated);
            // 
            // labelMultiply
            // 
            resources.ApplyResources(this.labelMultiply, "labelMultiply");
            this.labelMultiply.Name = "labelMultiply";
            // 
            // labelInjectionVolume
            // 
            resources.ApplyResources(this.labelInjectionVolume, "labelInjectionVolume");
            this.labelInjectionVolume.Name = "labelInjectionVolume";
            // 
            // txtInjPercent
            // 
            this.qtyProvider.SetA0_UnitsType(this.txtInjPercent, Agilent.Analytical.UIShared.UnitsTypes.VOLUME);
            resources.ApplyResources(this.txtInjPercent, "txtInjPercent");
            this.qtyProvider.SetMaximumValue(this.txtInjPercent, 100D);
            this.qtyProvider.SetMinimumValue(this.txtInjPercent, 0D);
            this.txtInjPercent.Name = "txtInjPercent";
            this.txtInjPercent.Validated += new System.EventHandler(this.txtInjPercent_Validated);
            // 
            // comboInjectionVolume
            // 
            this.comboInjectionVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInjectionVolume.FormattingEnabled = true;
            resources.ApplyResources(this.comboInjectionVolume, "comboInjectionVolume");
            this.comboInjectionVolume.Name = "comboInjectionVolume";
            this.comboInjectionVolume.SelectedIndexChanged += new System.EventHandler(this.comboInjectionVolume_SelectedIndexChanged);
            // 
            // txtDescribeSyringe
            // 
            this.txtDescribeSyringe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtDescribeSyringe, "txtDescribeSyringe");
            this.txtDescribeSyringe.Name = "txtDescribeSyringe";
            this.txtDescribeSyringe.ReadOnly = true;
            this.txtDescribeSyringe.TabStop = false;
            // 
            // labelViscosityUnit
            // 
            resources.ApplyResources(this.labelViscosityUnit, "labelViscosityUnit");
            this.labelViscosityUnit.Name = "labelViscosityUnit";
            // 
            // labelViscosity
            // 
            resources.ApplyResources(this.labelViscosity, "labelViscosity");
            this.labelViscosity.Name = "labelViscosity";
            // 
            // comboViscosityDelay
            // 
            this.comboViscosityDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboViscosityDelay.FormattingEnabled = true;
            resources.ApplyResources(this.comboViscosityDelay, "comboViscosityDelay");
            this.comboViscosityDelay.Name = "comboViscosityDelay";
            // 
            // groupSampleDepth
            // 
            this.groupSampleDepth.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupSampleDepth, "groupSampleDepth");
            this.groupSampleDepth.Name = "groupSampleDepth";
            this.groupSampleDepth.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.checkEnableSampleDepth, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textSampleDepth, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // checkEnableSampleDepth
            // 
            resources.ApplyResources(this.checkEnableSampleDepth, "checkEnableSampleDepth");
            this.checkEnableSampleDepth.Name = "checkEnableSampleDepth";
            this.checkEnableSampleDepth.UseVisualStyleBackColor = true;
            this.checkEnableSampleDepth.CheckedChanged += new System.EventHandler(this.checkEnableSampleDepth_CheckedChanged);
            // 
            // textSampleDepth
            // 
            this.qtyProvider.SetA0_UnitsType(this.textSampleDepth, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textSampleDepth, "textSampleDepth");
            this.qtyProvider.SetMaximumValue(this.textSampleDepth, 30D);
            this.qtyProvider.SetMinimumValue(this.textSampleDepth, -2D);
            this.textSampleDepth.Name = "textSampleDepth";
            // 
            // groupPlungerSpeed
            // 
            this.groupPlungerSpeed.Controls.Add(this.flpPlungerSpeed);
            this.groupPlungerSpeed.Controls.Add(this.tableLayoutPlunger);
            this.groupPlungerSpeed.Controls.Add(this.labelViscosity);
            this.groupPlungerSpeed.Controls.Add(this.comboViscosityDelay);
            this.groupPlungerSpeed.Controls.Add(this.labelViscosityUnit);
            resources.ApplyResources(this.groupPlungerSpeed, "groupPlungerSpeed");
            this.groupPlungerSpeed.Name = "groupPlungerSpeed";
            this.groupPlungerSpeed.TabStop = false;
            // 
            // flpPlungerSpeed
            // 
            this.flpPlungerSpeed.Controls.Add(this.radioFastPlunger);
            this.flpPlungerSpeed.Controls.Add(this.radioSlowPlunger);
            this.flpPlungerSpeed.Controls.Add(this.radioVariablePlunger);
            resources.ApplyResources(this.flpPlungerSpeed, "flpPlungerSpeed");
            this.flpPlungerSpeed.Name = "flpPlungerSpeed";
            // 
            // radioFastPlunger
            // 
            resources.ApplyResources(this.radioFastPlunger, "radioFastPlunger");
            this.radioFastPlunger.Name = "radioFastPlunger";
            this.radioFastPlunger.TabStop = true;
            this.radioFastPlunger.UseVisualStyleBackColor = true;
            this.radioFastPlunger.CheckedChanged += new System.EventHandler(this.radioFastPlunger_CheckedChanged);
            // 
            // radioSlowPlunger
            // 
            resources.ApplyResources(this.radioSlowPlunger, "radioSlowPlunger");
            this.radioSlowPlunger.Name = "radioSlowPlunger";
            this.radioSlowPlunger.TabStop = true;
            this.radioSlowPlunger.UseVisualStyleBackColor = true;
            this.radioSlowPlunger.CheckedChanged += new System.EventHandler(this.radioSlowPlunger_CheckedChanged);
            // 
            // radioVariablePlunger
            // 
            resources.ApplyResources(this.radioVariablePlunger, "radioVariablePlunger");
            this.radioVariablePlunger.Name = "radioVariablePlunger";
            this.radioVariablePlunger.TabStop = true;
            this.radioVariablePlunger.UseVisualStyleBackColor = true;
            this.radioVariablePlunger.CheckedChanged += new System.EventHandler(this.radioVariablePlunger_CheckedChanged);
            // 
            // tableLayoutPlunger
            // 
            resources.ApplyResources(this.tableLayoutPlunger, "tableLayoutPlunger");
            this.tableLayoutPlunger.Controls.Add(this.textSampleDrawSpeed, 1, 2);
            this.tableLayoutPlunger.Controls.Add(this.textSolventDrawSpeed, 1, 1);
            this.tableLayoutPlunger.Controls.Add(this.labelDispenseSpeed, 2, 0);
            this.tableLayoutPlunger.Controls.Add(this.labelInjectSpeed, 0, 3);
            this.tableLayoutPlunger.Controls.Add(this.labelSampleSpeed, 0, 2);
            this.tableLayoutPlunger.Controls.Add(this.textSolventDispenseSpeed, 2, 1);
            this.tableLayoutPlunger.Controls.Add(this.textInjectSpeed, 2, 3);
            this.tableLayoutPlunger.Controls.Add(this.textSampleDispenseSpeed, 2, 2);
            this.tableLayoutPlunger.Controls.Add(this.labelDrawSpeed, 1, 0);
            this.tableLayoutPlunger.Controls.Add(this.labelSolventSpeed, 0, 1);
            this.tableLayoutPlunger.Name = "tableLayoutPlunger";
            // 
            // textSampleDrawSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.textSampleDrawSpeed, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textSampleDrawSpeed, "textSampleDrawSpeed");
            this.qtyProvider.SetMaximumValue(this.textSampleDrawSpeed, 600D);
            this.qtyProvider.SetMinimumValue(this.textSampleDrawSpeed, 6D);
            this.textSampleDrawSpeed.Name = "textSampleDrawSpeed";
            this.qtyProvider.SetNumericFormat(this.textSampleDrawSpeed, "G6");
            // 
            // textSolventDrawSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.textSolventDrawSpeed, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textSolventDrawSpeed, "textSolventDrawSpeed");
            this.qtyProvider.SetMaximumValue(this.textSolventDrawSpeed, 600D);
            this.qtyProvider.SetMinimumValue(this.textSolventDrawSpeed, 6D);
            this.textSolventDrawSpeed.Name = "textSolventDrawSpeed";
            this.qtyProvider.SetNumericFormat(this.textSolventDrawSpeed, "G6");
            // 
            // labelDispenseSpeed
            // 
            resources.ApplyResources(this.labelDispenseSpeed, "labelDispenseSpeed");
            this.labelDispenseSpeed.Name = "labelDispenseSpeed";
            // 
            // labelInjectSpeed
            // 
            resources.ApplyResources(this.labelInjectSpeed, "labelInjectSpeed");
            this.labelInjectSpeed.Name = "labelInjectSpeed";
            // 
            // labelSampleSpeed
            // 
            resources.ApplyResources(this.labelSampleSpeed, "labelSampleSpeed");
            this.labelSampleSpeed.Name = "labelSampleSpeed";
            // 
            // textSolventDispenseSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.textSolventDispenseSpeed, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textSolventDispenseSpeed, "textSolventDispenseSpeed");
            this.qtyProvider.SetMaximumValue(this.textSolventDispenseSpeed, 6000D);
            this.qtyProvider.SetMinimumValue(this.textSolventDispenseSpeed, 2D);
            this.textSolventDispenseSpeed.Name = "textSolventDispenseSpeed";
            this.qtyProvider.SetNumericFormat(this.textSolventDispenseSpeed, "G6");
            // 
            // textInjectSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.textInjectSpeed, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textInjectSpeed, "textInjectSpeed");
            this.qtyProvider.SetMaximumValue(this.textInjectSpeed, 6000D);
            this.qtyProvider.SetMinimumValue(this.textInjectSpeed, 2D);
            this.textInjectSpeed.Name = "textInjectSpeed";
            this.qtyProvider.SetNumericFormat(this.textInjectSpeed, "G6");
            // 
            // textSampleDispenseSpeed
            // 
            this.qtyProvider.SetA0_UnitsType(this.textSampleDispenseSpeed, Agilent.Analytical.UIShared.UnitsTypes.NUMBER);
            resources.ApplyResources(this.textSampleDispenseSpeed, "textSampleDispenseSpeed");
            this.qtyProvider.SetMaximumValue(this.textSampleDispenseSpeed, 6000D);
            this.qtyProvider.SetMinimumValue(this.textSampleDispenseSpeed, 2D);
            this.textSampleDispenseSpeed.Name = "textSampleDispenseSpeed";
            this.qtyProvider.SetNumericFormat(this.textSampleDispenseSpeed, "G6");
            // 
            // labelDrawSpeed
            // 
            resources.ApplyResources(this.labelDrawSpeed, "labelDrawSpeed");
            this.labelDrawSpeed.Name = "labelDrawSpeed";
            // 
            // labelSolventSpeed
            // 
            resources.ApplyResources(this.labelSolventSpeed, "labelSolventSpeed");
            this.labelSolventSpeed.Name = "labelSolventSpeed";
            // 
            // groupDwellTime
            // 
            this.groupDwellTime.Controls.Add(this.textPostInjectionDwellTime);
            this.groupDwellTime.Controls.Add(this.textPreInjectionDwellTime);
            this.groupDwellTime.Controls.Add(this.label17);
            this.groupDwellTime.Controls.Add(this.label7);
            resources.ApplyResources(this.groupDwellTime, "groupDwellTime");
            this.groupDwellTime.Name = "groupDwellTime";
            this.groupDwellTime.TabStop = false;
            // 
            // textPostInjectionDwellTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.textPostInjectionDwellTime, Agilent.Analytical.UIShared.UnitsTypes.TIME);
            resources.ApplyResources(this.textPostInjectionDwellTime, "textPostInjectionDwellTime");
            this.qtyProvider.SetMaximumValue(this.textPostInjectionDwellTime, 999.99D);
            this.qtyProvider.SetMinimumValue(this.textPostInjectionDwellTime, 0D);
            this.textPostInjectionDwellTime.Name = "textPostInjectionDwellTime";
            // 
            // textPreInjectionDwellTime
            // 
            this.qtyProvider.SetA0_UnitsType(this.textPreInjectionDwellTime, Agilent.Analytical.UIShared.UnitsTypes.TIME);
            resources.ApplyResources(this.textPreInjectionDwellTime, "textPreInjectionDwellTime");
            this.qtyProvider.SetMaximumValue(this.textPreInjectionDwellTime, 999.99D);
            this.qtyProvider.SetMinimumValue(this.textPreInjectionDwellTime, 0D);
            this.textPreInjectionDwellTime.Name = "textPreInjectionDwellTime";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btnAdvanced
            // 
            resources.ApplyResources(this.btnAdvanced, "btnAdvanced");
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.UseVisualStyleBackColor = true;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // groupTowerFan
            // 
            this.groupTowerFan.Controls.Add(this.checkTowerFanOnOff);
            resources.ApplyResources(this.groupTowerFan, "groupTowerFan");
            this.groupTowerFan.Name = "groupTowerFan";
            this.groupTowerFan.TabStop = false;
            // 
            // checkTowerFanOnOff
            // 
            resources.ApplyResources(this.checkTowerFanOnOff, "checkTowerFanOnOff");
            this.checkTowerFanOnOff.Name = "checkTowerFanOnOff";
            this.checkTowerFanOnOff.UseVisualStyleBackColor = true;
            // 
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // textLayer3Vol
            // 
            this.qtyProvider.SetA0_UnitsType(this.textLayer3Vol, Agilent.Analytical.UIShared.UnitsTypes.VOLUME);
            resources.ApplyResources(this.textLayer3Vol, "textLayer3Vol");
            this.qtyProvider.SetMaximumValue(this.textLayer3Vol, 100D);
            this.qtyProvider.SetMinimumValue(this.textLayer3Vol, 0D);
            this.textLayer3Vol.Name = "textLayer3Vol";
            this.textLayer3Vol.Validated += new System.EventHandler(this.textLayer3Vol_Validated);
            // 
            // textLayer2Vol
            // 
            this.qtyProvider.SetA0_UnitsType(this.textLayer2Vol, Agilent.Analytical.UIShared.UnitsTypes.VOLUME);
            resources.ApplyResources(this.textLayer2Vol, "textLayer2Vol");
            this.qtyProvider.SetMaximumValue(this.textLayer2Vol, 100D);
            this.qtyProvider.SetMinimumValue(this.textLayer2Vol, 0D);
            this.textLayer2Vol.Name = "textLayer2Vol";
            this.textLayer2Vol.Validated += new System.EventHandler(this.textLayer2Vol_Validated);
            // 
            // textAirGap3
            // 
            this.qtyProvider.SetA0_UnitsType(this.textAirGap3, Agilent.Analytical.UIShared.UnitsTypes.VOLUME);
            resources.ApplyResources(this.textAirGap3, "textAirGap3");
            this.qtyProvider.SetMaximumValue(this.textAirGap3, 100D);
            this.qtyProvider.SetMinimumValue(this.textAirGap3, 0D);
            this.textAirGap3.Name = "textAirGap3";
            this.textAirGap3.Validated += new System.EventHandler(this.textAirGap3_Validated);
            // 
            // textAirGap2
            // 
            this.qtyProvider.SetA0_UnitsType(this.textAirGap2, Agilent.Analytical.UIShared.UnitsTypes.VOLUME);
            resources.ApplyResources(this.textAirGap2, "textAirGap2");
            this.qtyProvider.SetMaximumValue(this.textAirGap2, 100D);
            this.qtyProvider.SetMinimumValue(this.textAirGap2, 0D);
            this.textAirGap2.Name = "textAirGap2";
            this.textAirGap2.Validated += new System.EventHandler(this.textAirGap2_Validated);
            // 
            // textAirGap1
            // 
            this.qtyProvider.SetA0_UnitsType(this.textAirGap1, Agilent.Analytical.UIShared.UnitsTypes.VOLUME);
            resources.ApplyResources(this.textAirGap1, "textAirGap1");
            this.qtyProvider.SetMaximumValue(this.textAirGap1, 100D);
            this.qtyProvider.SetMinimumValue(this.textAirGap1, 0D);
            this.textAirGap1.Name = "textAirGap1";
            this.textAirGap1.Validated += new System.EventHandler(this.textAirGap1_Validated);
            // 
            // grpInjectionType
            // 
            this.grpInjectionType.Controls.Add(this.lblCalculatedVol);
            this.grpInjectionType.Controls.Add(this.lblSyringeVolumeUsed);
            this.grpInjectionType.Controls.Add(this.lblAirGap1);
            this.grpInjectionType.Controls.Add(this.textAirGap1);
            this.grpInjectionType.Controls.Add(this.lblAirGap3);
            this.grpInjectionType.Controls.Add(this.lblAirGap2);
            this.grpInjectionType.Controls.Add(this.textAirGap3);
            this.grpInjectionType.Controls.Add(this.textAirGap2);
            this.grpInjectionType.Controls.Add(this.radioLVInj);
            this.grpInjectionType.Controls.Add(this.radioSandwichInj3);
            this.grpInjectionType.Controls.Add(this.labelLayer3Vol);
            this.grpInjectionType.Controls.Add(this.labelLayer2Vol);
            this.grpInjectionType.Controls.Add(this.textLayer3Vol);
            this.grpInjectionType.Controls.Add(this.textLayer2Vol);
            this.grpInjectionType.Controls.Add(this.radioSandwichInj2);
            this.grpInjectionType.Controls.Add(this.radioStandardInj);
            resources.ApplyResources(this.grpInjectionType, "grpInjectionType");
            this.grpInjectionType.Name = "grpInjectionType";
            this.grpInjectionType.TabStop = false;
            // 
            // lblCalculatedVol
            // 
            resources.ApplyResources(this.lblCalculatedVol, "lblCalculatedVol");
            this.lblCalculatedVol.Name = "lblCalculatedVol";
            // 
            // lblSyringeVolumeUsed
            // 
            resources.ApplyResources(this.lblSyringeVolumeUsed, "lblSyringeVolumeUsed");
            this.lblSyringeVolumeUsed.Name = "lblSyringeVolumeUsed";
            // 
            // lblAirGap1
            // 
            resources.ApplyResources(this.lblAirGap1, "lblAirGap1");
            this.lblAirGap1.Name = "lblAirGap1";
            // 
            // lblAirGap3
            // 
            resources.ApplyResources(this.lblAirGap3, "lblAirGap3");
            this.lblAirGap3.Name = "lblAirGap3";
            // 
            // lblAirGap2
            // 
            resources.ApplyResources(this.lblAirGap2, "lblAirGap2");
            this.lblAirGap2.Name = "lblAirGap2";
            // 
            // radioLVInj
            // 
            resources.ApplyResources(this.radioLVInj, "radioLVInj");
            this.radioLVInj.Name = "radioLVInj";
            this.radioLVInj.TabStop = true;
            this.radioLVInj.UseVisualStyleBackColor = true;
            this.radioLVInj.CheckedChanged += new System.EventHandler(this.radioLVInj_CheckedChanged);
            // 
            // radioSandwichInj3
            // 
            resources.ApplyResources(this.radioSandwichInj3, "radioSandwichInj3");
            this.radioSandwichInj3.Name = "radioSandwichInj3";
            this.radioSandwichInj3.TabStop = true;
            this.radioSandwichInj3.UseVisualStyleBackColor = true;
            this.radioSandwichInj3.CheckedChanged += new System.EventHandler(this.radioSandwichInj3_CheckedChanged);
            // 
            // labelLayer3Vol
            // 
            resources.ApplyResources(this.labelLayer3Vol, "labelLayer3Vol");
            this.labelLayer3Vol.Name = "labelLayer3Vol";
            // 
            // labelLayer2Vol
            // 
            resources.ApplyResources(this.labelLayer2Vol, "labelLayer2Vol");
            this.labelLayer2Vol.Name = "labelLayer2Vol";
            // 
            // radioSandwichInj2
            // 
            resources.ApplyResources(this.radioSandwichInj2, "radioSandwichInj2");
            this.radioSandwichInj2.Name = "radioSandwichInj2";
            this.radioSandwichInj2.TabStop = true;
            this.radioSandwichInj2.UseVisualStyleBackColor = true;
            this.radioSandwichInj2.CheckedChanged += new System.EventHandler(this.radioSandwichInj2_CheckedChanged);
            // 
            // radioStandardInj
            // 
            resources.ApplyResources(this.radioStandardInj, "radioStandardInj");
            this.radioStandardInj.Name = "radioStandardInj";
            this.radioStandardInj.TabStop = true;
            this.radioStandardInj.UseVisualStyleBackColor = true;
            this.radioStandardInj.CheckedChanged += new System.EventHandler(this.radioStandardInj_CheckedChanged);
            // 
            // btnInstallSyringe
            // 
            resources.ApplyResources(this.btnInstallSyringe, "btnInstallSyringe");
            this.btnInstallSyringe.Name = "btnInstallSyringe";
            this.btnInstallSyringe.UseVisualStyleBackColor = true;
            // 
            // AlsTowerMethodEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnInstallSyringe);
            this.Controls.Add(this.grpInjectionType);
            this.Controls.Add(this.groupTowerFan);
            this.Controls.Add(this.btnAdvanced);
            this.Controls.Add(this.groupSampleDepth);
            this.Controls.Add(this.groupPlungerSpeed);
            this.Controls.Add(this.groupDwellTime);
            this.Controls.Add(this.groupInjection);
            this.Controls.Add(this.groupWashesAndPumps);
            this.Name = "AlsTowerMethodEditorControl";
            this.groupWashesAndPumps.ResumeLayout(false);
            this.tableLayoutWashesAndPumps.ResumeLayout(false);
            this.tableLayoutWashesAndPumps.PerformLayout();
            this.groupInjection.ResumeLayout(false);
            this.groupInjection.PerformLayout();
            this.groupSampleDepth.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupPlungerSpeed.ResumeLayout(false);
            this.flpPlungerSpeed.ResumeLayout(false);
            this.flpPlungerSpeed.PerformLayout();
            this.tableLayoutPlunger.ResumeLayout(false);
            this.tableLayoutPlunger.PerformLayout();
            this.groupDwellTime.ResumeLayout(false);
            this.groupDwellTime.PerformLayout();
            this.groupTowerFan.ResumeLayout(false);
            this.groupTowerFan.PerformLayout();
            this.grpInjectionType.ResumeLayout(false);
            this.grpInjectionType.PerformLayout();
            this.ResumeLayout(false);

		}

        
		/// <summary>
		/// The constructor shows all five plunger speed fields in microliters per minute, then
		/// starts the provider bindings. The StateChanged subscription comes after StartupBinding,
		/// so setup alone never raises OnStateChanged.
		/// </summary>
		public AlsTowerMethodEditorControl()
		{
			InitializeComponent();

			qtyProvider.SetDisplayUnits( textSolventDrawSpeed, u18N.MICROLITERS_PER_MIN );
			qtyProvider.SetDisplayUnits( textSolventDispenseSpeed, u18N.MICROLITERS_PER_MIN );
			qtyProvider.SetDisplayUnits( textSampleDrawSpeed, u18N.MICROLITERS_PER_MIN );
			qtyProvider.SetDisplayUnits( textSampleDispenseSpeed, u18N.MICROLITERS_PER_MIN );
			qtyProvider.SetDisplayUnits( textInjectSpeed, u18N.MICROLITERS_PER_MIN );

			qtyProvider.StartupBinding();
			qtyProvider.StateChanged += qtyProvider_StateChanged;
			// Provisional dwell-time ranges. RefreshUI replaces them with 0–100 and a 0.01 display
			// multiplier once a method is loaded.
			qtyProvider.SetRange( textPreInjectionDwellTime, 0.0, 1.0 );
			qtyProvider.SetRange( textPostInjectionDwellTime, 0.0, 1.0 );
			Utility.ReorderControls(this);

		}

		public override GasChromatograph GC
		{
			get
			{
				return base.GC;
			}
			set
			{
				// The base GC is set first so the model check and m_GC hold the new instrument.
				base.GC = value;
				// determine if this is a front or back inlet ALS
				m_isFront = (Name.Contains("Front"));	// this is pretty hokey
				// Runs only while no syringe has been assigned. For the model matched by
				// IsGCModelNumber it creates an empty placeholder. In either case the install
				// button is hidden and the description box is shown.
				if( m_syringe == null )
				{
					if( Utility.IsGCModelNumber(Utility.GC78SeriesModelNumber.GC_7820A))
					{
						// this is the 7820, no syringes
                        m_syringe = new Agilent.Analytical.AgGCDB.Syringe();
						// The negative Id marks a placeholder. ConsumablesChanged treats any Id
						// below zero as "use default" and replaces this object.
						m_syringe.Id = -1;
					}

					btnInstallSyringe.Visible = false;
					txtDescribeSyringe.Visible = true;
				}
			}
		}

        /// <summary>
        /// Takes the syringe for this side from the GC's ALS. A missing syringe or one with a
        /// negative Id becomes a new default tied to this side's location (1 front, 2 back) and the
        /// GC serial number.
        /// </summary>
        public override void ConsumablesChanged()
        {
            m_syringe = m_isFront ?
                m_GC.ALS.FrontSyringe : m_GC.ALS.BackSyringe;
            if (m_syringe == null || m_syringe.Id < 0)  // use default
            {
                m_syringe = new Agilent.Analytical.AgGCDB.Syringe();
                m_syringe.Location = m_isFront ? 1 : 2;
                m_syringe.GCSerialNumber = m_GC.GCSerialNumber;

            }
            else
            {
                // Sets the 1-based location on the object returned from ALS itself, as the
                // configuration editor does, so repeated calls keep it.
                m_syringe.Location = m_isFront ? 1 : 2;
            }

            // The returned volume is discarded. The call is made to rewrite txtDescribeSyringe for
            // the new syringe.
            GetSyringeVolume();
        }

		/// <summary>
		/// Passes the provider's state changes up through OnStateChanged, so the host editor learns
		/// about every field edit.
		/// </summary>
		private void qtyProvider_StateChanged( object sender, EventArgs e )
		{
			OnStateChanged( e );
		}

		/// <summary>
		/// Validity rests only on qtyProvider: every bound field must be inside its range.
		/// </summary>
		public override bool ValidateChildren()
		{
			return qtyProvider.AreOK();
		}

		/// <summary>
		/// Checked first by GetMethodSyringeVolume, and only when SyringeVolumeSpecified is set.
		/// </summary>
		public ALSInjectorVariableInfo InjectorSoftConfig
		{
			get
			{
				return m_injectorSoftConfig;
			}
			set
			{
				m_injectorSoftConfig = value;
			}
		}

		/// <summary>
		/// Feeds IsSpotTower and every syringe-carriage check. The spot-tower code paths
		/// dereference it without a null test, so it must be set before RefreshUI.
		/// </summary>
		public ALSInjectorInfo InjectorConfig
		{
			get
			{
				return m_injectorConfig;
			}
			set
			{
				m_injectorConfig = value;
			}
		}

		/// <summary>
		/// RefreshUI reads this method. On a spot tower RefreshUI also sets injmodeSpecified and
		/// AirgapSpecified on it directly.
		/// </summary>
		public ALSInjectorControl InjectorMethod
		{
			get
			{
				return m_injectorMethod;
			}
			set
			{
				m_injectorMethod = value;
			}
		}
		
		public GCModel.GCInlet ALSInletInfo
		{
			get
			{
				return m_InletInfo;
			}
			set
			{
				m_InletInfo = value;
			}
		}
	
		/// <summary>
		/// Returns the syringe volume in µL and, as a side effect, rewrites txtDescribeSyringe. An
		/// unlocked syringe takes its volume from the method settings; a locked one takes it from
		/// m_syringe.Volume together with the database description.
		/// </summary>
		double GetSyringeVolume()
		{
			if (AlsComponent.IsGCSyringeUnlocked(m_syringe))
			{
				//METHOD defines injector volume
                double dVolume = GetMethodSyringeVolume();
				txtDescribeSyringe.Text = String.Format(i18N.FMT_SyringeSize, Agilent.Analytical.UIShared.Units.VolumeUnits.FormatDisplay(dVolume, true));
				return dVolume;
			}
			else
			{
				//IF DB then ALWAYS LOCKED so don't need to enter syringe size
				txtDescribeSyringe.Text = Agilent.Analytical.AgGCDB.DBAccess.Describe(m_syringe);
				return m_syringe.Volume;
			}
		}
        /// <summary>
        /// Precedence: the soft config's volume when specified, otherwise the config's volume,
        /// otherwise 0. RefreshUI raises a 0 to the minimum volume, and Extract replaces it with
        /// 10.
        /// </summary>
        double GetMethodSyringeVolume()
        {
            //METHOD defines injector volume
            if (m_injectorSoftConfig != null)
                if (m_injectorSoftConfig.SyringeVolumeSpecified)
                    return m_injectorSoftConfig.SyringeVolume;
            if (m_injectorConfig != null)
                return m_injectorConfig.SyringeVolume;
            return 0;
        }
		/// <summary>
		/// Maps a stored percentage to a combo index. The wash lists are Max, 50, 40, 30, 20, 10,
		/// with the spot list lacking 50. The injection list is 2, 10, 20, 30, 40, 50. A value not
		/// listed gives index 0.
		/// </summary>
		int InjectorVolumeToIndex(int volumePercent, bool forWash)
		{
			int index = 0;
	
			if(forWash)
			{
				switch(volumePercent)
				{
					// 80 is the value Extract stores for "Max", so it maps back to the first
					// entry.
					case 80:
						index = 0;
						break;
					case 50:
						index = 1;
						break;
					case 40:
						// The spot list has no 50% entry, so each lower percentage sits one slot
						// earlier. For example, 30% maps to 2 on a spot tower but 3 otherwise.
						if(bSpot)
							index = 1;
						else
							index = 2;
						break;
					case 30:
						if(bSpot)
							index = 2;
						else
							index = 3;
						break;
					case 20:
						if(bSpot)
							index = 3;
						else
							index = 4;
						break;
					case 10:
						if(bSpot)
							index = 4;
						else
							index = 5;
						break;
				}
			}
			else
			{
				switch(volumePercent)
				{
					// These indices match the six entries RefreshUI adds to comboInjectionVolume,
					// from 2% up to 50%.
					case 2:
						index = 0;
						break;
					case 10:
						index = 1;
						break;
					case 20:
						index = 2;
						break;
					case 30:
						index = 3;
						break;
					case 40:
						index = 4;
						break;
					case 50:
						index = 5;
						break;
				}
			}
			return index;
		}

		/// <summary>
		/// Entries read "&lt;number&gt; &lt;unit&gt;", and GetComboVolume parses that number back
		/// out.
		/// </summary>
		private void AddComboVolume(ComboBox cbo, double uL)
		{
			cbo.Items.Add(Convert.ToString(uL) + " " + u18N.microLiters);
		}

		private double GetComboVolume(ComboBox cbo)
		{
			try 
			{
				// Split(null) splits on whitespace, so "0.2 µL" yields "0.2". Empty text throws,
				// which shows a message box and returns 0.
				return Convert.ToDouble(cbo.Text.Split(null)[0] );
			}	
			catch (Exception exc)
			{
				MessageBox.Show(exc.ToString());
			}

			return 0.0;
		}
		
		/// <summary>
		/// Fills the editor from m_injectorMethod. It first sets the syringe volume, bSpot and the
		/// layout. Then it loads the values, setting ranges before raw values, and finally sets the
		/// radio buttons, whose CheckedChanged handlers adjust the dependent fields.
		/// </summary>
		public void RefreshUI()
		{
			double dSyringeVolume = GetSyringeVolume();	// uL
			// Raising the volume to SYRINGE_VOLUME_RANGE_MIN keeps the later percentage and speed
			// conversions from dividing by zero.
			if (dSyringeVolume >= AlsComponent.SYRINGE_VOLUME_RANGE_MIN)
				m_syringeVolume = dSyringeVolume;
			else
				m_syringeVolume = dSyringeVolume = AlsComponent.SYRINGE_VOLUME_RANGE_MIN;		// to get rid of divide by zero errors

			// bSpot must be set before ShowAdvancedFields and the volume lists below, because both
			// branch on it.
			bSpot = AlsComponent.IsSpotTower( m_injectorConfig );

			// Advanced-field visibility is saved per Tag in MethodEditor.Settings and defaults to
			// shown. Tag must hold a string.
			ShowAdvancedFields( MethodEditor.Settings.GetValue<bool>( (string)Tag, true ) );

			// Non-spot towers pick the injection volume from fixed fractions of the syringe. For a
			// 10 µL syringe the entries read 0.2, 1, 2, 3, 4 and 5 µL.
			if(!bSpot)
			{
				//setup volumes based on syringe size
				comboInjectionVolume.Items.Clear();
				AddComboVolume(comboInjectionVolume, dSyringeVolume*(1.0/50.0) ); // 2%
				AddComboVolume(comboInjectionVolume, dSyringeVolume*(1.0/10.0) ); // 10%
				AddComboVolume(comboInjectionVolume, dSyringeVolume*(1.0/5.0) ); // 20%
				AddComboVolume(comboInjectionVolume, dSyringeVolume*(3.0/10.0) ); // 30%
				AddComboVolume(comboInjectionVolume, dSyringeVolume*(2.0/5.0) ); // 40%
				AddComboVolume(comboInjectionVolume, dSyringeVolume*(1.0/2.0) ); // 50%
				comboInjectionVolume.Visible = true;
				txtInjPercent.Visible = false;
			}
			else
			{
				comboInjectionVolume.Visible = false;
				txtInjPercent.Visible = true;
			}

			// Without a method, only the syringe-based lists and the visibility above are
			// refreshed. Every other field keeps its previous value.
			if (m_injectorMethod != null)
			{
				m_injectorMethodForEdit = m_injectorMethod;

				// get the pre-, and post-wash volumes and replicates
				qtyProvider.SetRawValue(textSolventPreWashA, m_injectorMethodForEdit.PreWashA.Reps);
				qtyProvider.SetRawValue(textSolventPreWashB, m_injectorMethodForEdit.PreWashB.Reps);
				qtyProvider.SetRawValue(textSolventPostWashA, m_injectorMethodForEdit.PostWashA.Reps);
				qtyProvider.SetRawValue(textSolventPostWashB, m_injectorMethodForEdit.PostWashB.Reps);
				qtyProvider.SetRawValue(textSamplePreWash, m_injectorMethodForEdit.SampleWash.Reps);
				qtyProvider.SetRawValue(textSamplePumps, m_injectorMethodForEdit.SamplePumps.Reps);

				// The wash entries are plain numbers with no unit, because Extract runs
				// double.Parse on them. For 10 µL the non-spot list is Max, 5, 4, 3, 2, 1.
				string[] cboWashVolDropdown;
				if(!bSpot)
				{
					cboWashVolDropdown = new string[]{
						i18N.valueMax,
						Convert.ToString(dSyringeVolume*0.5),
						Convert.ToString(dSyringeVolume*0.4),
						Convert.ToString(dSyringeVolume*0.3),
						Convert.ToString(dSyringeVolume*0.2),
						Convert.ToString(dSyringeVolume*0.1)
					};
				}
				else
				{
					cboWashVolDropdown = new string[]{
						i18N.valueMax,
						Convert.ToString(dSyringeVolume*0.4),
						Convert.ToString(dSyringeVolume*0.3),
						Convert.ToString(dSyringeVolume*0.2),
						Convert.ToString(dSyringeVolume*0.1)
					};
				}

				comboSampleWashVolume.Items.Clear();
				comboSolventAWashVolume.Items.Clear();
				comboSolventBWashVolume.Items.Clear();

				comboSampleWashVolume.Items.AddRange(cboWashVolDropdown );
				comboSolventAWashVolume.Items.AddRange(cboWashVolDropdown );
				comboSolventBWashVolume.Items.AddRange(cboWashVolDropdown );

				// get the injection volume
				comboSampleWashVolume.SelectedIndex = InjectorVolumeToIndex(m_injectorMethodForEdit.SampleWash.Volume, true);
				comboSolventAWashVolume.SelectedIndex = InjectorVolumeToIndex(m_injectorMethodForEdit.PreWashA.Volume, true);
				comboSolventBWashVolume.SelectedIndex = InjectorVolumeToIndex(m_injectorMethodForEdit.PreWashB.Volume,true);

				if(comboSampleWashVolume.Text == "80%")
				{
					comboSampleWashVolume.Text = i18N.valueMax;
				}

				if(comboSolventAWashVolume.Text == "80%")
				{
					comboSolventAWashVolume.Text = i18N.valueMax;
				}
				
				if(comboSolventBWashVolume.Text == "80%")
				{
					comboSolventBWashVolume.Text = i18N.valueMax;
				}

				// Reps are loaded on non-spot towers, or on a spot tower in large-volume mode.
				// Otherwise the field is forced to 1.
				if ((m_injectorMethodForEdit.injmodeSpecified && (m_injectorMethodForEdit.injmode == ALSInjModeEnum.LargeVolume)) || !bSpot)
				{
					qtyProvider.SetRawValue(textLargeVolumeReps, m_injectorMethodForEdit.Injection.LargeVolumeReps);
				}
				else
				{
					qtyProvider.SetRawValue( textLargeVolumeReps, 1 );
				}
	            
				qtyProvider.SetRawValue(textMultipleInjDelay, m_injectorMethodForEdit.Injection.LargeVolumeDelay);
				qtyProvider.SetDisplayUnits( textMultipleInjDelay, u18N.second );

				// The dwell times now get a 0.01 display multiplier and a 0–100 raw range, in
				// place of the constructor's 0–1.
				qtyProvider.SetDisplayMultiplier( textPreInjectionDwellTime, 0.01 );
				qtyProvider.SetDisplayMultiplier( textPostInjectionDwellTime, 0.01 );

				qtyProvider.SetRange( textPreInjectionDwellTime, 0.0, 100.0 );
				qtyProvider.SetRange( textPostInjectionDwellTime, 0.0, 100.0 );

				qtyProvider.SetRawValue(textPreInjectionDwellTime, m_injectorMethodForEdit.Injection.PreInjectionDwellTime);
				qtyProvider.SetRawValue(textPostInjectionDwellTime, m_injectorMethodForEdit.Injection.PostInjectionDwellTime);

				// On a spot tower the stored percent is shown in µL. For example, 5% of 10 µL is
				// 0.5 µL, and the limits of 1%–50% become 0.1–5 µL.
				if( !bSpot )
				{
					comboInjectionVolume.SelectedIndex = InjectorVolumeToIndex(m_injectorMethodForEdit.Sample[0].Volume, false);
				}
				else
				{
					qtyProvider.SetMinimumValue(txtInjPercent, dSyringeVolume * (1.0 / 100.0));
					qtyProvider.SetMaximumValue(txtInjPercent, dSyringeVolume * (50.0 / 100.0));
					qtyProvider.SetRawValue(txtInjPercent, m_injectorMethodForEdit.Sample[0].Volume * dSyringeVolume / 100.0);
				}

				// Delays 0 through 7 are offered. Extract parses the chosen text back with
				// int.Parse.
				string[] viscosityItems = new string[] { "0", "1", "2", "3", "4", "5", "6", "7" };
				comboViscosityDelay.Items.Clear();
				comboViscosityDelay.Items.AddRange(viscosityItems);
				comboViscosityDelay.Text = m_injectorMethodForEdit.Sample[0].ViscosityDelay.ToString();

				// The raw depth is shown times 0.1 in mm, so a raw range of −20 to 300 displays as
				// −2 to 30 mm. A raw value of 25 appears as 2.5 mm.
				qtyProvider.SetDisplayMultiplier(textSampleDepth, 0.1);
				qtyProvider.SetDisplayOffset(textSampleDepth, 0.0);
				qtyProvider.SetDisplayUnits(textSampleDepth, i18N.labelMm);

				qtyProvider.SetRange(textSampleDepth, -20.0, 300.0);

				// A depth offset of 0 means sample depth is off. An enabled depth of 0 is
				// therefore saved as 0 and reloads unchecked.
				if (m_injectorMethodForEdit.Sample[0].DepthOffset == 0)
				{
					checkEnableSampleDepth.Checked = false;
					qtyProvider.SetRawValue(textSampleDepth, 0.0);
					EnableSampleDepthFields(false);
				}
				else
				{
					checkEnableSampleDepth.Checked = true;
					qtyProvider.SetRawValue(textSampleDepth, m_injectorMethodForEdit.Sample[0].DepthOffset);
					EnableSampleDepthFields(true);
				}

				// Both branches recompute the total. Non-spot towers also enable the repeat delay
				// only when reps differ from 1.
				if( bSpot )
				{
					UpdateTotalInjectionVolume();
				}
				else
				{
					UpdateTotalInjectionVolume();
					if( qtyProvider.GetRawValue(textLargeVolumeReps) == 1.0 )
					{
						EnableMultipleInjDelayFields( false );
					}
					else
					{
						EnableMultipleInjDelayFields( true );
					}
				}
				qtyProvider.SetDisplayUnits( textMultipleInjDelay, i18N.labelSec );

				// Ranges are set before the values are displayed. DisplayVariableSpeedFields also
				// writes default speeds into the method wherever a stored speed is 0.
				SetVariableSpeedRanges( dSyringeVolume );
				DisplayVariableSpeedFields(m_injectorMethodForEdit, dSyringeVolume);

				// Checking a radio raises its CheckedChanged if its state changes. The fast and
				// slow handlers then write their preset speeds into all five washes of the method.
				if (IsFastPlunger(m_injectorMethodForEdit))
				{
					radioFastPlunger.Checked = true;
					EnableVariableSpeedFields(false);
				}
				else if (IsSlowPlunger(m_injectorMethodForEdit))
				{
					radioSlowPlunger.Checked = true;
					EnableVariableSpeedFields(false);
				}
				else
				{
					radioVariablePlunger.Checked = true;
					EnableVariableSpeedFields(true);
				}

				// Spot towers hide the fan group, and the fan value is left out of Extract.
				if (bSpot)
				{
					groupTowerFan.Visible = false;
					groupTowerFan.Enabled = false;
				}
				else if (m_injectorMethodForEdit.Fan == OnOffState.On)
				{
					checkTowerFanOnOff.Checked = true;
				}
				else
				{
					checkTowerFanOnOff.Checked = false;
				}

				// Spot limits: each air gap may be 0–10% of the syringe and each layer 1–50%. For
				// a 10 µL syringe that is 0–1 µL and 0.1–5 µL.
				if (bSpot)
				{
					qtyProvider.SetRange(textAirGap1, 0.0, dSyringeVolume * 10.0 / 100.0);
					qtyProvider.SetRange(textAirGap2, 0.0, dSyringeVolume * 10.0 / 100.0);
					qtyProvider.SetRange(textAirGap3, 0.0, dSyringeVolume * 10.0 / 100.0);

					qtyProvider.SetRange(textLayer2Vol, dSyringeVolume * 1.0 / 100.0, dSyringeVolume * 50.0 / 100.0);
					qtyProvider.SetRange(textLayer3Vol, dSyringeVolume * 1.0 / 100.0, dSyringeVolume * 50.0 / 100.0);

					// The injection mode and the first three samples' air gaps are marked as
					// specified. Sample must hold at least three entries here.
					this.m_injectorMethod.injmodeSpecified = true;
					this.m_injectorMethod.Sample[0].AirgapSpecified = true;
					this.m_injectorMethod.Sample[1].AirgapSpecified = true;
					this.m_injectorMethod.Sample[2].AirgapSpecified = true;

					// Checking the matching radio runs HandleInjectionTypeFields through its
					// handler. An injmode outside these four leaves every radio unchanged.
					if (this.m_injectorMethod.injmode == ALSInjModeEnum.StandardInject)
						radioStandardInj.Checked = true;
					else if (this.m_injectorMethod.injmode == ALSInjModeEnum.SandwichInject2)
						radioSandwichInj2.Checked = true;
					else if (this.m_injectorMethod.injmode == ALSInjModeEnum.SandwichInject3)
						radioSandwichInj3.Checked = true;
					else if (this.m_injectorMethod.injmode == ALSInjModeEnum.LargeVolume)
						radioLVInj.Checked = true;

					// All air gaps start disabled. HandleInjectionTypeFields re-enables them by
					// mode, except on a fixed syringe carriage, where standard and sandwich modes
					// leave them off.
					textAirGap1.Enabled = false;
					textAirGap2.Enabled = false;
					textAirGap3.Enabled = false;
					lblAirGap1.Enabled = false;
					lblAirGap2.Enabled = false;
					lblAirGap3.Enabled = false;

					qtyProvider.SetRawValue(textLayer2Vol, this.m_injectorMethod.Sample[1].Volume * dSyringeVolume / 100.0);
					qtyProvider.SetRawValue(textLayer3Vol, this.m_injectorMethod.Sample[2].Volume * dSyringeVolume / 100.0);
					qtyProvider.SetRawValue(textAirGap1, this.m_injectorMethod.Sample[0].Airgap * dSyringeVolume / 100.0);
					qtyProvider.SetRawValue(textAirGap2, this.m_injectorMethod.Sample[1].Airgap * dSyringeVolume / 100.0);
					qtyProvider.SetRawValue(textAirGap3, this.m_injectorMethod.Sample[2].Airgap * dSyringeVolume / 100.0);

					// This runs again so the fields match the mode even when the matching radio
					// was already checked and raised no event.
					HandleInjectionTypeFields();
					// Returning here keeps the injection-type group, which only non-spot towers
					// hide below.
					return;
				}

				grpInjectionType.Visible = false;
				grpInjectionType.Enabled = false;
			}

		}

		/// <summary>
		/// Writes the editor's values into method. It relies on bSpot and m_injectorMethodForEdit
		/// from the last RefreshUI. Volumes become whole percentages of the syringe volume.
		/// </summary>
		public void Extract(ALSInjectorControl method)
		{
			double dSyringeVolume = GetSyringeVolume();	// uL
			
			// A non-positive volume is replaced by 10 µL to avoid dividing by zero. This differs
			// from RefreshUI's minimum-volume rule.
			if( dSyringeVolume <= 0.0 ) dSyringeVolume = 10.0;

			if( !bSpot )
			{
				// The cast truncates toward zero. For example, 3 µL picked on a 10 µL syringe
				// stores 30.
				method.Sample[0].Volume = (int)(GetComboVolume(comboInjectionVolume) / dSyringeVolume * 100);
			}
			else
			{
				// Convert.ToInt32 rounds, using banker's rounding at .5, where the non-spot branch
				// truncates.
				method.Sample[0].Volume = Convert.ToInt32( qtyProvider.GetRawValue(txtInjPercent) / dSyringeVolume * 100 );
			}

			method.PreWashA.Reps = (int) qtyProvider.GetRawValue( textSolventPreWashA );
			method.PreWashB.Reps = (int) qtyProvider.GetRawValue( textSolventPreWashB );
			method.PostWashA.Reps = (int) qtyProvider.GetRawValue( textSolventPostWashA );
			method.PostWashB.Reps = (int) qtyProvider.GetRawValue( textSolventPostWashB );
			method.SampleWash.Reps = (int) qtyProvider.GetRawValue( textSamplePreWash );
			method.SamplePumps.Reps = (int) qtyProvider.GetRawValue( textSamplePumps );

			// "Max" is stored as 80. Any other choice is a plain number in µL: "4" on a 10 µL
			// syringe stores 40.
			if( comboSampleWashVolume.Text == i18N.valueMax )
			{
				method.SampleWash.Volume = 80;
			}
			else
			{
				method.SampleWash.Volume = (int) ((double.Parse( comboSampleWashVolume.Text ) / dSyringeVolume) * 100);
			}

			if( comboSolventAWashVolume.Text == i18N.valueMax )
			{
				// Pre-wash and post-wash for a solvent always share one volume.
				method.PreWashA.Volume = method.PostWashA.Volume = 80;
			}
			else
			{
				method.PreWashA.Volume = method.PostWashA.Volume = (int) ((double.Parse( comboSolventAWashVolume.Text ) / dSyringeVolume) * 100);
			}

			if( comboSolventBWashVolume.Text == i18N.valueMax )
			{
				method.PreWashB.Volume = method.PostWashB.Volume = 80;
			}
			else
			{
				method.PreWashB.Volume = method.PostWashB.Volume = (int) ((double.Parse( comboSolventBWashVolume.Text ) / dSyringeVolume) * 100);
			}

				// Reps, delay and dwell times are stored as truncated raw values, without the
				// display multiplier applied.
				method.Injection.LargeVolumeReps = (int) qtyProvider.GetRawValue( textLargeVolumeReps );
				method.Injection.LargeVolumeDelay = (int) qtyProvider.GetRawValue( textMultipleInjDelay );
				method.Injection.PreInjectionDwellTime = (int) qtyProvider.GetRawValue( textPreInjectionDwellTime );
				method.Injection.PostInjectionDwellTime = (int) qtyProvider.GetRawValue( textPostInjectionDwellTime );

				// Speeds are converted with m_syringeVolume from RefreshUI, not the local volume
				// above.
				ExtractVariableSpeedFields( method, m_syringeVolume );
					
					
				// When unchecked, the sample, sample wash and pumps are all reset to 0. When
				// checked, the raw depth in tenths of a mm also goes to Sample[1] and Sample[2].
				if( !checkEnableSampleDepth.Checked )
				{
					method.Sample[0].DepthOffset 
						= method.SampleWash.DepthOffset 
						= method.SamplePumps.DepthOffset = 0;
				}
				else
				{
					method.Sample[0].DepthOffset = method.SampleWash.DepthOffset
						= method.SamplePumps.DepthOffset = method.Sample[1].DepthOffset = method.Sample[2].DepthOffset = (int) qtyProvider.GetRawValue(textSampleDepth);
				}
			

			// int.Parse throws if the viscosity combo has no text. That happens when no method was
			// loaded into it.
			int iViscosityDelay = int.Parse( comboViscosityDelay.Text );
            {
                // The wash and pump delays are written to m_injectorMethodForEdit. Only the Sample
                // entries are written to the method argument.
                m_injectorMethodForEdit.PreWashA.ViscosityDelay
                    = m_injectorMethodForEdit.PreWashB.ViscosityDelay
                    =  m_injectorMethodForEdit.SampleWash.ViscosityDelay
                    = m_injectorMethodForEdit.SamplePumps.ViscosityDelay
                    = m_injectorMethodForEdit.PostWashA.ViscosityDelay
                    = m_injectorMethodForEdit.PostWashB.ViscosityDelay = iViscosityDelay;
                foreach (DrawControl Dc in method.Sample)
                {
                    Dc.ViscosityDelay = iViscosityDelay;
                }
            }

			// The fan state likewise goes to m_injectorMethodForEdit, and only on non-spot towers.
			if( !bSpot )
			{
                m_injectorMethodForEdit.Fan = (checkTowerFanOnOff.Checked) ? OnOffState.On : OnOffState.Off;
			}

            // The injection mode follows the checked radio, and standard is the fallback.
            if (bSpot)
            {
                if (this.radioSandwichInj2.Checked == true)
                    method.injmode = ALSInjModeEnum.SandwichInject2;
                else if (this.radioSandwichInj3.Checked == true)
                    method.injmode = ALSInjModeEnum.SandwichInject3;
                else if (this.radioLVInj.Checked == true)
                    method.injmode = ALSInjModeEnum.LargeVolume;
                else
                    method.injmode = ALSInjModeEnum.StandardInject;


                // Air gaps are written only when the syringe carriage is not specified as fixed.
                // Convert.ToInt16 rounds the percentage.
                if (m_injectorConfig.SyringeCarriageSpecified == false || m_injectorConfig.SyringeCarriage != SyringeCarriageEnum.Fixed)
                    method.Sample[0].Airgap = Convert.ToInt16(qtyProvider.GetRawValue(textAirGap1) / dSyringeVolume * 100);

                // Layer volumes and their air gaps are written only for the two sandwich modes.
                // Other modes keep their stored layer values.
                if ((this.radioSandwichInj2.Checked == true) || (this.radioSandwichInj3.Checked == true))
                {
                    method.Sample[1].Volume = Convert.ToInt16(qtyProvider.GetRawValue(textLayer2Vol) / dSyringeVolume * 100);
                    method.Sample[2].Volume = Convert.ToInt16(qtyProvider.GetRawValue(textLayer3Vol) / dSyringeVolume * 100);
                    if (m_injectorConfig.SyringeCarriageSpecified == false || m_injectorConfig.SyringeCarriage != SyringeCarriageEnum.Fixed)
                    {
                        method.Sample[1].Airgap = Convert.ToInt16(qtyProvider.GetRawValue(textAirGap2) / dSyringeVolume * 100);
                        method.Sample[2].Airgap = Convert.ToInt16(qtyProvider.GetRawValue(textAirGap3) / dSyringeVolume * 100);
                    }
                }
            }
		}

		public override string HelpTopic
		{
            get { return "Acquisition/injector/inj_injector.htm"; }
        }
		
		private void radioPlungerFast_CheckedChanged(object sender, EventArgs e)
		{
			EnableVariableSpeedFields( false );
		}

		private void radioPlungerSlow_CheckedChanged(object sender, EventArgs e)
		{
			EnableVariableSpeedFields( false );
		}

		private void radioPlungerVariable_CheckedChanged(object sender, EventArgs e)
		{
			EnableVariableSpeedFields( true );
			DisplayVariableSpeedFields( m_injectorMethodForEdit, m_syringeVolume );
		}
		
		/// <summary>
		/// An empty depth box is set to 0 when enabled, so GetRawValue in Extract has a value to
		/// read.
		/// </summary>
		private void checkEnableSampleDepth_CheckedChanged(object sender, EventArgs e)
		{
			EnableSampleDepthFields( checkEnableSampleDepth.Checked );
			if( checkEnableSampleDepth.Checked && (textSampleDepth.Text.Length == 0) )
			{
				qtyProvider.SetRawValue( textSampleDepth, 0.0 );
			}
		}

		/// <summary>
		/// Enables or disables the five speed boxes together with their labels.
		/// </summary>
		private void EnableVariableSpeedFields( bool enable )
		{
			textSampleDrawSpeed.Enabled = enable;
			textSampleDispenseSpeed.Enabled = enable;
			textSolventDrawSpeed.Enabled = enable;
			textSolventDispenseSpeed.Enabled = enable;
			textInjectSpeed.Enabled = enable;
			labelDispenseSpeed.Enabled = enable;
			labelDrawSpeed.Enabled = enable;
			labelInjectSpeed.Enabled = enable;
			labelSolventSpeed.Enabled = enable;
			labelSampleSpeed.Enabled = enable;
		}

		private void EnableFastSlowVariable( bool enable )
		{
			radioFastPlunger.Enabled = enable;
			radioSlowPlunger.Enabled = enable;
			radioVariablePlunger.Enabled = enable;
		}

		private void EnableSampleDepthFields( bool enable )
		{
			textSampleDepth.Enabled = enable;
		}

		/// <summary>
		/// Fast means draw 200, wash dispense 20 and inject 10, checked on PreWashA and SampleWash
		/// only. Because RefreshUI turns zero speeds into these same defaults first, an all-zero
		/// method counts as fast.
		/// </summary>
		private bool IsFastPlunger( ALSInjectorControl method )
		{
			// This just attempts to determine which ones are setup for "fast" operation

			if( (method.PreWashA.DrawSpeed == 200)
				&& (method.PreWashA.DispenseSpeed == 20)
				&& (method.SampleWash.DrawSpeed == 200)
				&& (method.SampleWash.DispenseSpeed == 20)
				&& (method.Injection.DispenseSpeed == 10)
				)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Slow uses the same wash values as fast but an inject divisor of 200. The fast test runs
		/// first in RefreshUI.
		/// </summary>
		private bool IsSlowPlunger( ALSInjectorControl method )
		{
			// This just attempts to determine which ones are setup for "slow" operation

			if( (method.PreWashA.DrawSpeed == 200)
				&& (method.PreWashA.DispenseSpeed == 20)
				&& (method.SampleWash.DrawSpeed == 200)
				&& (method.SampleWash.DispenseSpeed == 20)
				&& (method.Injection.DispenseSpeed == 200)
				)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Stored speeds are divisors, and µL/min equals 6000 × syringe volume ÷ stored value. For
		/// 10 µL, draw 200 shows 300, dispense 20 shows 3000 and inject 10 shows 6000. Zero stored
		/// speeds are first replaced by the fast defaults.
		/// </summary>
		private void DisplayVariableSpeedFields( ALSInjectorControl method, double syringeVolume )
		{
			// defaults used if values are set to zero
			if( method.PreWashA.DrawSpeed == 0 )
				method.PreWashA.DrawSpeed = 200;
			if( method.PreWashA.DispenseSpeed == 0 )
				method.PreWashA.DispenseSpeed = 20;
			if( method.SampleWash.DrawSpeed == 0 )
				method.SampleWash.DrawSpeed = 200;
			if( method.SampleWash.DispenseSpeed == 0 )
				method.SampleWash.DispenseSpeed = 20;
			if( method.Injection.DispenseSpeed == 0 )
				method.Injection.DispenseSpeed = 10;

			qtyProvider.SetRawValue( textSolventDrawSpeed, (int) (6000.0*syringeVolume / method.PreWashA.DrawSpeed) );
			qtyProvider.SetRawValue( textSolventDispenseSpeed, (int) (6000.0*syringeVolume / method.PreWashA.DispenseSpeed) );
			qtyProvider.SetRawValue( textSampleDrawSpeed, (int) (6000.0*syringeVolume / method.SampleWash.DrawSpeed) );
			qtyProvider.SetRawValue( textSampleDispenseSpeed, (int) (6000.0*syringeVolume / method.SampleWash.DispenseSpeed) );
			qtyProvider.SetRawValue( textInjectSpeed, (int) (6000.0*syringeVolume / method.Injection.DispenseSpeed) );
		}

		/// <summary>
		/// Limits scale with the syringe. For 10 µL, draw is 6–600 and dispense 2–6000, the
		/// designer defaults.
		/// </summary>
		private void SetVariableSpeedRanges( double syringeVolume )
		{
			// NOTE: these values should match those defined in the qty provider, the displayed
			// values will include the current values in the ranges

			double wash_min = syringeVolume*0.6;
			double wash_max = syringeVolume*60.0; 
			double dispense_min = syringeVolume*0.2;
			double dispense_max = syringeVolume*600.0;
			
			// Spot towers lower the minimums. Below 25 µL the minimum is 1, at exactly 25 µL it is
			// 2, and above that it is 6%, so 100 µL gives 6.
			if( bSpot )
			{
				if(syringeVolume < 25.0)
				{
					wash_min = dispense_min = 1.0;
				}
				else if (syringeVolume == 25.0)
				{
					wash_min = dispense_min = 2;
				}
				else
				{
					dispense_min = syringeVolume*0.06;
					wash_min = syringeVolume*0.06;
				}
			}

			qtyProvider.SetRange( textSampleDrawSpeed, wash_min, wash_max );
			qtyProvider.SetRange( textSolventDrawSpeed, wash_min, wash_max );
			qtyProvider.SetRange( textSampleDispenseSpeed, dispense_min, dispense_max );
			qtyProvider.SetRange( textSolventDispenseSpeed, dispense_min, dispense_max );
			qtyProvider.SetRange( textInjectSpeed, dispense_min, dispense_max );
		}

		/// <summary>
		/// This is the inverse of DisplayVariableSpeedFields, using integer division. For 10 µL,
		/// 300 µL/min gives 60000 / 300 = 200. A zero field leaves the stored speed unchanged.
		/// </summary>
		private void ExtractVariableSpeedFields( ALSInjectorControl method, double syringeVolume )
		{
			// we shouldnt divide by zero
			int iValue = (int) qtyProvider.GetRawValue( textSolventDrawSpeed );
			if( iValue != 0 )
				method.PreWashA.DrawSpeed 
					= method.PreWashB.DrawSpeed 
					= method.PostWashA.DrawSpeed 
					= method.PostWashB.DrawSpeed = (int) (6000.0*syringeVolume) / iValue;

			iValue = (int) qtyProvider.GetRawValue( textSolventDispenseSpeed );
			if( iValue != 0 )
				method.PreWashA.DispenseSpeed 
					= method.PreWashB.DispenseSpeed 
					= method.PostWashA.DispenseSpeed 
					= method.PostWashB.DispenseSpeed = (int) (6000.0*syringeVolume) / iValue;

			iValue = (int) qtyProvider.GetRawValue( textSampleDrawSpeed );
			if( iValue != 0 )
			{
				// The sample draw speed also applies to the pumps and to every Sample entry.
				int sp = (int) (6000.0*syringeVolume) / iValue;
				method.SampleWash.DrawSpeed = method.SamplePumps.DrawSpeed = sp;
				foreach( DrawControl d in method.Sample )
				{
					d.DrawSpeed = sp;
				}
			}

			iValue = (int) qtyProvider.GetRawValue( textSampleDispenseSpeed );
			if( iValue != 0 )
				method.SampleWash.DispenseSpeed  = method.SamplePumps.DispenseSpeed = (int) (6000.0*syringeVolume) / iValue;

			iValue = (int) qtyProvider.GetRawValue( textInjectSpeed );
			if( iValue != 0 )
				method.Injection.DispenseSpeed  = (int) (6000.0*syringeVolume) / iValue;

		}

		/// <summary>
		/// The button text shows the toggle direction. Speed boxes are enabled only when shown and
		/// Variable is checked. Spot towers show the injection-type group in place of the fan
		/// group.
		/// </summary>
		private void ShowAdvancedFields( bool visible )
		{
			btnAdvanced.Text = visible ? "<<" : ">>";
			groupDwellTime.Visible = visible;
			groupPlungerSpeed.Visible = visible;
			EnableVariableSpeedFields( visible && radioVariablePlunger.Checked );
			groupSampleDepth.Visible = visible;

			if( !bSpot )
			{
				groupTowerFan.Visible = visible;
				grpInjectionType.Visible = false;
			}
			else
			{
				groupTowerFan.Visible = false;
				grpInjectionType.Visible = visible;
			}
		}

		/// <summary>
		/// Shows or hides the reps, total, delay and calculated-volume fields as a group. Reps are
		/// also enabled or disabled with them.
		/// </summary>
		private void ShowMultipleInjectionFields( bool visible )
		{
			textLargeVolumeReps.Enabled = visible;
			textLargeVolumeReps.Visible = visible;
			textTotalInjectionVolume.Visible = visible;
			labelEquals.Visible = visible;
			labelMultiply.Visible = visible;
			textMultipleInjDelay.Visible = visible;
			labelMultipleInjectionDelay.Visible = visible;
			lblCalculatedVol.Visible = visible;
		}

		/// <summary>
		/// Colors the total red above 75% of the syringe, so 7.5 µL for a 10 µL syringe.
		/// GetSyringeVolume also rewrites the description box.
		/// </summary>
		private void CheckForSyringeVolumeError(double dTotal)
		{
			double dSyringeVolume = GetSyringeVolume();
			if (dTotal > dSyringeVolume * .75)
				lblCalculatedVol.ForeColor = System.Drawing.Color.Red;
			else
				lblCalculatedVol.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Sums the sample volume and layers, plus the air gaps unless the carriage is fixed. For
		/// example, sandwich 3 with 1 µL layers and 0.5 µL gaps gives 4.5 µL. Other modes leave the
		/// total at 0, and the label turns black.
		/// </summary>
		private void CalculateSyringeVolumeUsed()
		{
			double dSyringeVolume = 0;

			if (this.radioSandwichInj2.Checked == true)
			{
				// calculate the airgap/layers and the sum then check against the syringe volume used
				dSyringeVolume = qtyProvider.GetRawValue(txtInjPercent) + qtyProvider.GetRawValue(textLayer2Vol);
				if ( m_injectorConfig.SyringeCarriageSpecified == false || m_injectorConfig.SyringeCarriage != SyringeCarriageEnum.Fixed )
				{
					dSyringeVolume = dSyringeVolume + qtyProvider.GetRawValue(textAirGap1) + qtyProvider.GetRawValue(textAirGap2);
				}
				lblCalculatedVol.Text = dSyringeVolume.ToString() + " " + u18N.microLiters;
			}
			else if (this.radioSandwichInj3.Checked == true)
			{
				// calculate the airgap/layers and the sum then check against the syringe volume used
				dSyringeVolume = qtyProvider.GetRawValue(txtInjPercent) + qtyProvider.GetRawValue(textLayer2Vol) + qtyProvider.GetRawValue(textLayer3Vol);

				if ( m_injectorConfig.SyringeCarriageSpecified == false || m_injectorConfig.SyringeCarriage != SyringeCarriageEnum.Fixed )
				{
					dSyringeVolume = dSyringeVolume + qtyProvider.GetRawValue(textAirGap1) + qtyProvider.GetRawValue(textAirGap2) + qtyProvider.GetRawValue(textAirGap3);
				}
				lblCalculatedVol.Text = dSyringeVolume.ToString() + " " + u18N.microLiters;
			}
			CheckForSyringeVolumeError( dSyringeVolume );
		}

		/// <summary>
		/// The total is injection volume times reps. For example, 2 µL × 3 reps gives 6 µL. On a
		/// spot tower it updates only in large-volume mode.
		/// </summary>
		private void UpdateTotalInjectionVolume()
		{
			double dTotal = 0.0;

			if( this.bSpot )
			{
				if (this.radioLVInj.Checked == true)
				{
					dTotal = qtyProvider.GetRawValue(txtInjPercent) * qtyProvider.GetRawValue(textLargeVolumeReps);
					qtyProvider.SetRawValue(textTotalInjectionVolume, dTotal);
				}
			}
			else
			{
				// check if empty
				if( comboInjectionVolume.Text != "" )
				{
					dTotal = qtyProvider.GetRawValue(textLargeVolumeReps) * GetComboVolume(comboInjectionVolume);
					qtyProvider.SetRawValue( textTotalInjectionVolume, dTotal );
				}
			}			
		}
		 
		private void btnFastSettings_Click(object sender, EventArgs e)
		{
		}
		 
		private void btnSlowSettings_Click(object sender, EventArgs e)
		{
		}
		 
		/// <summary>
		/// Toggles from the dwell group's current visibility and saves the choice under Tag for the
		/// next RefreshUI.
		/// </summary>
		private void btnAdvanced_Click(object sender, EventArgs e)
		{
			bool visible = !groupDwellTime.Visible;
			ShowAdvancedFields( visible );
			MethodEditor.Settings.SetValue( (string)Tag, visible );
		}
		 

		/// <summary>
		/// Writes the fast presets into all pre- and post-washes and the sample wash, then
		/// redisplays and locks the speed boxes. It needs m_injectorMethodForEdit, so RefreshUI
		/// must have loaded a method.
		/// </summary>
		private void radioFastPlunger_CheckedChanged(object sender, EventArgs e)
		{
			int dispense = 20;
			int inject = 10;
			int draw = 200;

			if( radioFastPlunger.Checked )
			{
                    m_injectorMethodForEdit.PostWashA.DispenseSpeed
                        = m_injectorMethodForEdit.PostWashB.DispenseSpeed
                        = m_injectorMethodForEdit.PreWashA.DispenseSpeed
                        = m_injectorMethodForEdit.PreWashB.DispenseSpeed
                        = m_injectorMethodForEdit.SampleWash.DispenseSpeed = dispense;
                     m_injectorMethodForEdit.Injection.DispenseSpeed = inject;
                    m_injectorMethodForEdit.PreWashA.DrawSpeed
                        = m_injectorMethodForEdit.PreWashB.DrawSpeed
                        = m_injectorMethodForEdit.PostWashA.DrawSpeed
                        = m_injectorMethodForEdit.PostWashB.DrawSpeed
                        = m_injectorMethodForEdit.SampleWash.DrawSpeed = draw;
                
                DisplayVariableSpeedFields(m_injectorMethodForEdit, m_syringeVolume);
                EnableVariableSpeedFields(false);
			}
		}
		
		/// <summary>
		/// Same as the fast handler except that the injection divisor is 200.
		/// </summary>
		private void radioSlowPlunger_CheckedChanged(object sender, EventArgs e)
		{
			int inject = 200;
			int dispense = 20;
			int draw = 200;

			if( radioSlowPlunger.Checked )
			{
				    // Washes dispense at 20 and the injection at 200, the combination
				    // IsSlowPlunger tests for.
				    m_injectorMethodForEdit.PostWashA.DispenseSpeed
						= m_injectorMethodForEdit.PostWashB.DispenseSpeed
						= m_injectorMethodForEdit.PreWashA.DispenseSpeed
						= m_injectorMethodForEdit.PreWashB.DispenseSpeed
						= m_injectorMethodForEdit.SampleWash.DispenseSpeed = dispense;
					m_injectorMethodForEdit.Injection.DispenseSpeed = inject;
					m_injectorMethodForEdit.PreWashA.DrawSpeed
						= m_injectorMethodForEdit.PreWashB.DrawSpeed
						= m_injectorMethodForEdit.PostWashA.DrawSpeed
						= m_injectorMethodForEdit.PostWashB.DrawSpeed
						= m_injectorMethodForEdit.SampleWash.DrawSpeed = draw;
				DisplayVariableSpeedFields( m_injectorMethodForEdit, m_syringeVolume );
				EnableVariableSpeedFields( false );
			}

		}

		/// <summary>
		/// Only unlocks the boxes, which keep the speeds last displayed.
		/// </summary>
		private void radioVariablePlunger_CheckedChanged(object sender, EventArgs e)
		{
			EnableVariableSpeedFields( true );
		}

		private void textLargeVolumeReps_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Recomputes the total whenever a different injection volume is picked.
		/// </summary>
		private void comboInjectionVolume_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateTotalInjectionVolume();		
		}

		/// <summary>
		/// Rounds to the nearest 1% of the syringe. For a 10 µL syringe, 0.37 µL becomes 0.4 µL.
		/// Math.Round rounds .5 to even, so 0.25 µL becomes 0.2 µL.
		/// </summary>
		private void txtInjPercent_Validated(object sender, EventArgs e)
		{
			// round off to the nearest percent of the syringe volume
			double dSyringeVolume = GetSyringeVolume();

			if( dSyringeVolume <= 0.0 ) dSyringeVolume = 10.0;

			qtyProvider.SetRawValue( txtInjPercent, dSyringeVolume * (((Math.Round(( 100 * qtyProvider.GetRawValue( txtInjPercent ) ) / dSyringeVolume ) / 100))));
			
			if (textTotalInjectionVolume.Visible == true)
				UpdateTotalInjectionVolume();
			if ((this.radioSandwichInj2.Checked == true) || (this.radioSandwichInj3.Checked == true))
				CalculateSyringeVolumeUsed();
		
		}

		private void textSampleDepth_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Enables the repeat-delay box and its label together.
		/// </summary>
		private void EnableMultipleInjDelayFields(bool bEnable)
		{
			textMultipleInjDelay.Enabled = bEnable;
			labelMultipleInjectionDelay.Enabled = bEnable;
		}

		/// <summary>
		/// Recomputes the total. The delay is enabled only when reps differ from 1, because one
		/// injection has nothing to wait between.
		/// </summary>
		private void textLargeVolumeReps_Validated(object sender, EventArgs e)
		{
			UpdateTotalInjectionVolume();

			if( qtyProvider.GetRawValue( textLargeVolumeReps ) == 1.0 )
			{
				EnableMultipleInjDelayFields( false );
			}
			else
			{
				EnableMultipleInjDelayFields( true );
			}

		}

		/// <summary>
		/// Enables layers and air gaps for the checked mode. Each mode has its own if, and only
		/// large volume shows the multiple-injection fields. On a fixed carriage the standard and
		/// sandwich branches leave the air gaps as they were.
		/// </summary>
		private void HandleInjectionTypeFields()
		{
			if (this.radioStandardInj.Checked == true)
			{
				labelLayer2Vol.Enabled = false; labelLayer3Vol.Enabled = false;
				textLayer2Vol.Enabled = false; textLayer3Vol.Enabled = false;
				
                if (m_injectorConfig.SyringeCarriageSpecified == false || m_injectorConfig.SyringeCarriage != SyringeCarriageEnum.Fixed)
				{
					textAirGap1.Enabled = true; textAirGap2.Enabled = false; textAirGap3.Enabled = false;
					lblAirGap1.Enabled = true; lblAirGap2.Enabled = false; lblAirGap3.Enabled = false;
				}
				
				ShowMultipleInjectionFields(false);
				lblCalculatedVol.Visible = false;
				lblSyringeVolumeUsed.Visible = false;
			}
			if (this.radioSandwichInj2.Checked == true)
			{
				labelLayer2Vol.Enabled = true; labelLayer3Vol.Enabled = false;
				textLayer2Vol.Enabled = true; textLayer3Vol.Enabled = false;
				if (m_injectorConfig.SyringeCarriageSpecified == false || m_injectorConfig.SyringeCarriage != SyringeCarriageEnum.Fixed)
				{
					textAirGap1.Enabled = true; textAirGap2.Enabled = true; textAirGap3.Enabled = false;
					lblAirGap1.Enabled = true; lblAirGap2.Enabled = true; lblAirGap3.Enabled = false;
				}
				ShowMultipleInjectionFields(false); 
				lblCalculatedVol.Visible = true;
				lblSyringeVolumeUsed.Visible = true;
				CalculateSyringeVolumeUsed();
			}
			if (this.radioSandwichInj3.Checked == true)
			{
				labelLayer2Vol.Enabled = true; labelLayer3Vol.Enabled = true;
				textLayer2Vol.Enabled = true; textLayer3Vol.Enabled = true;
				if (m_injectorConfig.SyringeCarriageSpecified == false || m_injectorConfig.SyringeCarriage != SyringeCarriageEnum.Fixed)
				{
					textAirGap1.Enabled = true; textAirGap2.Enabled = true; textAirGap3.Enabled = true;
					lblAirGap1.Enabled = true; lblAirGap2.Enabled = true; lblAirGap3.Enabled = true;
				}
				ShowMultipleInjectionFields(false);
				lblCalculatedVol.Visible = true;
				lblSyringeVolumeUsed.Visible = true;
				CalculateSyringeVolumeUsed();
			}
			if (this.radioLVInj.Checked == true)
			{
				labelLayer2Vol.Enabled = false; labelLayer3Vol.Enabled = false;
				textLayer2Vol.Enabled = false; textLayer3Vol.Enabled = false;
				textAirGap1.Enabled = true; textAirGap2.Enabled = false; textAirGap3.Enabled = false;
				lblAirGap1.Enabled = true; lblAirGap2.Enabled = false; lblAirGap3.Enabled = false;
				// A fixed carriage disables the first air gap in large-volume mode.
				if (m_injectorConfig.SyringeCarriageSpecified == true && m_injectorConfig.SyringeCarriage == SyringeCarriageEnum.Fixed)
				{
					textAirGap1.Enabled = false;
					lblAirGap1.Enabled = false;
				}
				textLargeVolumeReps.Visible = true;
				ShowMultipleInjectionFields(true);
				if( qtyProvider.GetRawValue( textLargeVolumeReps ) == 1.0 )
				{
					EnableMultipleInjDelayFields( false );
				}
				else
				{
					EnableMultipleInjDelayFields( true );
				}
				lblCalculatedVol.Visible = false;
				lblSyringeVolumeUsed.Visible = false;
				UpdateTotalInjectionVolume();
			}
			else
				qtyProvider.SetRawValue(textLargeVolumeReps, 1);
		}

		private void radioStandardInj_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires on uncheck, so only the newly checked radio acts.
			if (this.radioStandardInj.Checked == true)
			{
				HandleInjectionTypeFields();
			}
		}
		private void radioSandwichInj2_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioSandwichInj2.Checked == true)
			{
				HandleInjectionTypeFields();
				CalculateSyringeVolumeUsed();
			}
		}
		private void radioSandwichInj3_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioSandwichInj3.Checked == true)
			{
				HandleInjectionTypeFields();
				CalculateSyringeVolumeUsed();
			}
		}
		private void radioLVInj_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioLVInj.Checked == true)
			{
				HandleInjectionTypeFields();
			}
			// Leaving large volume disables the delay; on check HandleInjectionTypeFields sets it by the reps.
			if (this.radioLVInj.Checked == false)
				EnableMultipleInjDelayFields(false);
		}

		// these are all the same
		private void textAirGap1_Validated(object sender, EventArgs e)
		{
			// Any layer or air-gap edit recomputes the volume used.
			CalculateSyringeVolumeUsed();
		}

		private void textLayer2Vol_Validated(object sender, EventArgs e)
		{
			CalculateSyringeVolumeUsed();
		}

		private void textAirGap2_Validated(object sender, EventArgs e)
		{
			CalculateSyringeVolumeUsed();
		}

		private void textLayer3Vol_Validated(object sender, EventArgs e)
		{
			CalculateSyringeVolumeUsed();
		}

		private void textAirGap3_Validated(object sender, EventArgs e)
		{
			CalculateSyringeVolumeUsed();
		}
        
		
	}; // class AlsTowerMethodEditorControl
    #endregion AlsTowerMethodEditorControl Class
    
} // namespace Agilent.Analytical.GC7890.Als
