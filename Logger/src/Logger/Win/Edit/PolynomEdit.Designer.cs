namespace Logger.Win.Edit
{
    partial class PolynomEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolynomEdit));
			this.label1 = new System.Windows.Forms.Label();
			this.edtPolynomA3 = new System.Windows.Forms.TextBox();
			this.edtPolynomA2 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.edtPolynomA1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.edtPolynomA0 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.chkActive = new System.Windows.Forms.CheckBox();
			this.edtDescription = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			// 
			// btnStorno
			// 
			resources.ApplyResources(this.btnStorno, "btnStorno");
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// edtPolynomA3
			// 
			resources.ApplyResources(this.edtPolynomA3, "edtPolynomA3");
			this.edtPolynomA3.Name = "edtPolynomA3";
			this.edtPolynomA3.TextChanged += new System.EventHandler(this.edit_Changed);
			this.edtPolynomA3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtPolynom_KeyPress);
			// 
			// edtPolynomA2
			// 
			resources.ApplyResources(this.edtPolynomA2, "edtPolynomA2");
			this.edtPolynomA2.Name = "edtPolynomA2";
			this.edtPolynomA2.TextChanged += new System.EventHandler(this.edit_Changed);
			this.edtPolynomA2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtPolynom_KeyPress);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// edtPolynomA1
			// 
			resources.ApplyResources(this.edtPolynomA1, "edtPolynomA1");
			this.edtPolynomA1.Name = "edtPolynomA1";
			this.edtPolynomA1.TextChanged += new System.EventHandler(this.edit_Changed);
			this.edtPolynomA1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtPolynom_KeyPress);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// edtPolynomA0
			// 
			resources.ApplyResources(this.edtPolynomA0, "edtPolynomA0");
			this.edtPolynomA0.Name = "edtPolynomA0";
			this.edtPolynomA0.TextChanged += new System.EventHandler(this.edit_Changed);
			this.edtPolynomA0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtPolynom_KeyPress);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// chkActive
			// 
			resources.ApplyResources(this.chkActive, "chkActive");
			this.chkActive.Checked = true;
			this.chkActive.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkActive.Name = "chkActive";
			this.chkActive.UseVisualStyleBackColor = true;
			this.chkActive.CheckedChanged += new System.EventHandler(this.edit_Changed);
			// 
			// edtDescription
			// 
			resources.ApplyResources(this.edtDescription, "edtDescription");
			this.edtDescription.Name = "edtDescription";
			this.edtDescription.TextChanged += new System.EventHandler(this.edit_Changed);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// PolynomEdit
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.edtDescription);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.chkActive);
			this.Controls.Add(this.edtPolynomA0);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.edtPolynomA1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.edtPolynomA2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.edtPolynomA3);
			this.Controls.Add(this.label1);
			this.Name = "PolynomEdit";
			this.Load += new System.EventHandler(this.PolynomEdit_Load);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnStorno, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.edtPolynomA3, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.edtPolynomA2, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.edtPolynomA1, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.edtPolynomA0, 0);
			this.Controls.SetChildIndex(this.chkActive, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.edtDescription, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edtPolynomA3;
		private System.Windows.Forms.TextBox edtPolynomA2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edtPolynomA1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox edtPolynomA0;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox chkActive;
		private System.Windows.Forms.TextBox edtDescription;
		private System.Windows.Forms.Label label5;
	}
}
