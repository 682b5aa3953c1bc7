namespace Agilent.Analytical.GC7890.Als
{
    partial class AlsTrayMethodEditorControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlsTrayMethodEditorControl));
            this.groupOverlap = new System.Windows.Forms.GroupBox();
            this.labelOverlapMinAfter = new System.Windows.Forms.Label();
            this.textOverlapDelayAfter = new System.Windows.Forms.TextBox();
            this.radioOverlapTimeAfter = new System.Windows.Forms.RadioButton();
            this.textOverlapDelayBefore = new System.Windows.Forms.TextBox();
            this.labelOverlapMinBefore = new System.Windows.Forms.Label();
            this.radioOverlapTimeBefore = new System.Windows.Forms.RadioButton();
            this.radioOverlappedImmediate = new System.Windows.Forms.RadioButton();
            this.checkEnableOverlappedInjection = new System.Windows.Forms.CheckBox();
            this.qtyProvider = new Agilent.Analytical.UIShared.QuantityProvider(this.components);
            this.cmbAlsAction = new System.Windows.Forms.ComboBox();
            this.lstSources = new System.Windows.Forms.ListBox();
            this.groupInjectionSources = new System.Windows.Forms.GroupBox();
            this.lblAlsErrors = new System.Windows.Forms.Label();
            this.groupOverlap.SuspendLayout();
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
            this.qtyProvider.SetA0_UnitsType(this.textOverlapDelayAfter, Agilent.Analytical.UIShared.UnitsTypes.STime_Seconds);
            resources.ApplyResources(this.textOverlapDelayAfter, "textOverlapDelayAfter");
            this.qtyProvider.SetMaximumValue(this.textOverlapDelayAfter, 999.9900D);
            this.qtyProvider.SetMinimumValue(this.textOverlapDelayAfter, 0D);
            this.textOverlapDelayAfter.Name = "textOverlapDelayAfter";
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
            this.qtyProvider.SetA0_UnitsType(this.textOverlapDelayBefore, Agilent.Analytical.UIShared.UnitsTypes.STime_Seconds);
            resources.ApplyResources(this.textOverlapDelayBefore, "textOverlapDelayBefore");
            this.qtyProvider.SetMaximumValue(this.textOverlapDelayBefore, 999.9900D);
            this.qtyProvider.SetMinimumValue(this.textOverlapDelayBefore, 0D);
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
            this.radioOverlapTimeBefore.CheckedChanged += new System.EventHandler(this.radioOverlapDelayed_CheckedChanged);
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
            // qtyProvider
            // 
            this.qtyProvider.Errors = null;
            this.qtyProvider.Tools = null;
            // 
            // cmbAlsAction
            // 
            this.cmbAlsAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlsAction.FormattingEnabled = true;
            resources.ApplyResources(this.cmbAlsAction, "cmbAlsAction");
            this.cmbAlsAction.Name = "cmbAlsAction";
            // 
            // lstSources
            // 
            this.lstSources.FormattingEnabled = true;
            resources.ApplyResources(this.lstSources, "lstSources");
            this.lstSources.Name = "lstSources";
            // 
            // groupInjectionSources
            // 
            this.groupInjectionSources.Controls.Add(this.lstSources);
            resources.ApplyResources(this.groupInjectionSources, "groupInjectionSources");
            this.groupInjectionSources.Name = "groupInjectionSources";
            this.groupInjectionSources.TabStop = false;
            // 
            // lblAlsErrors
            // 
            resources.ApplyResources(this.lblAlsErrors, "lblAlsErrors");
            this.lblAlsErrors.Name = "lblAlsErrors";
            // 
            // AlsTrayMethodEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAlsErrors);
            this.Controls.Add(this.cmbAlsAction);
            this.Controls.Add(this.groupInjectionSources);
            this.Controls.Add(this.groupOverlap);
            this.Name = "AlsTrayMethodEditorControl";
            this.groupOverlap.ResumeLayout(false);
            this.groupOverlap.PerformLayout();
            this.groupInjectionSources.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupOverlap;
        private System.Windows.Forms.CheckBox checkEnableOverlappedInjection;
        private System.Windows.Forms.TextBox textOverlapDelayBefore;
        private System.Windows.Forms.Label labelOverlapMinBefore;
        private System.Windows.Forms.RadioButton radioOverlapTimeBefore;
        private System.Windows.Forms.RadioButton radioOverlappedImmediate;
        private System.Windows.Forms.Label labelOverlapMinAfter;
        private System.Windows.Forms.TextBox textOverlapDelayAfter;
        private System.Windows.Forms.RadioButton radioOverlapTimeAfter;
        private UIShared.QuantityProvider qtyProvider;
        private System.Windows.Forms.ListBox lstSources;
        private System.Windows.Forms.GroupBox groupInjectionSources;
        private System.Windows.Forms.ComboBox cmbAlsAction;
        private System.Windows.Forms.Label lblAlsErrors;
    }
}
