using System.ComponentModel;
using System.Windows.Forms;
namespace Agilent.Analytical.GC7890.Als
{
    partial class AlsConfigEditorControl
    {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlsConfigEditorControl));
			this.pnlALSConfig = new System.Windows.Forms.FlowLayoutPanel();
			this.lblNoInjectorsInstalled = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// pnlALSConfig
			// 
			resources.ApplyResources(this.pnlALSConfig, "pnlALSConfig");
			this.pnlALSConfig.Name = "pnlALSConfig";
			// 
			// lblNoInjectorsInstalled
			// 
			resources.ApplyResources(this.lblNoInjectorsInstalled, "lblNoInjectorsInstalled");
			this.lblNoInjectorsInstalled.Name = "lblNoInjectorsInstalled";
			// 
			// AlsConfigEditorControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblNoInjectorsInstalled);
			this.Controls.Add(this.pnlALSConfig);
			this.Name = "AlsConfigEditorControl";
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel pnlALSConfig;
        private System.Windows.Forms.Label lblNoInjectorsInstalled;
    }
}
