using Framework.Win.Dialogs;
using System.Windows.Forms;

namespace Logger.Win.Dialog
{
	partial class FwUpdateDlg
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FwUpdateDlg));
            this.edtUpdateFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnFileSelect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            // 
            // btnStorno
            // 
            resources.ApplyResources(this.btnStorno, "btnStorno");
            // 
            // edtUpdateFile
            // 
            resources.ApplyResources(this.edtUpdateFile, "edtUpdateFile");
            this.edtUpdateFile.Name = "edtUpdateFile";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnFileSelect
            // 
            resources.ApplyResources(this.btnFileSelect, "btnFileSelect");
            this.btnFileSelect.Name = "btnFileSelect";
            this.btnFileSelect.UseVisualStyleBackColor = true;
            this.btnFileSelect.Click += new System.EventHandler(this.btnFileSelect_Click);
            // 
            // FwUpdateDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnFileSelect);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtUpdateFile);
            this.Name = "FwUpdateDlg";
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnStorno, 0);
            this.Controls.SetChildIndex(this.edtUpdateFile, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnFileSelect, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        private TextBox edtUpdateFile;
        private Label label1;
        private Button btnFileSelect;
    }
}
