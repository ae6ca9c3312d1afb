namespace Logger.Win.Edit
{
    partial class ParamSelectedEdit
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamSelectedEdit));
			this.edtComment = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.grpStatFunc = new System.Windows.Forms.GroupBox();
			this.chkStd = new System.Windows.Forms.CheckBox();
			this.chkMax = new System.Windows.Forms.CheckBox();
			this.chkMin = new System.Windows.Forms.CheckBox();
			this.chkAvg = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbPolynom = new System.Windows.Forms.ComboBox();
			this.grpProcess = new System.Windows.Forms.GroupBox();
			this.chkSend = new System.Windows.Forms.CheckBox();
			this.chkActive = new System.Windows.Forms.CheckBox();
			this.edtDescription = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.grpStatFunc.SuspendLayout();
			this.grpProcess.SuspendLayout();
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
			// edtComment
			// 
			resources.ApplyResources(this.edtComment, "edtComment");
			this.edtComment.Name = "edtComment";
			this.edtComment.TextChanged += new System.EventHandler(this.edit_Changed);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// grpStatFunc
			// 
			this.grpStatFunc.Controls.Add(this.chkStd);
			this.grpStatFunc.Controls.Add(this.chkMax);
			this.grpStatFunc.Controls.Add(this.chkMin);
			this.grpStatFunc.Controls.Add(this.chkAvg);
			resources.ApplyResources(this.grpStatFunc, "grpStatFunc");
			this.grpStatFunc.Name = "grpStatFunc";
			this.grpStatFunc.TabStop = false;
			// 
			// chkStd
			// 
			resources.ApplyResources(this.chkStd, "chkStd");
			this.chkStd.Name = "chkStd";
			this.chkStd.UseVisualStyleBackColor = true;
			this.chkStd.CheckedChanged += new System.EventHandler(this.edit_Changed);
			// 
			// chkMax
			// 
			resources.ApplyResources(this.chkMax, "chkMax");
			this.chkMax.Name = "chkMax";
			this.chkMax.UseVisualStyleBackColor = true;
			this.chkMax.CheckedChanged += new System.EventHandler(this.edit_Changed);
			// 
			// chkMin
			// 
			resources.ApplyResources(this.chkMin, "chkMin");
			this.chkMin.Name = "chkMin";
			this.chkMin.UseVisualStyleBackColor = true;
			this.chkMin.CheckedChanged += new System.EventHandler(this.edit_Changed);
			// 
			// chkAvg
			// 
			resources.ApplyResources(this.chkAvg, "chkAvg");
			this.chkAvg.Name = "chkAvg";
			this.chkAvg.UseVisualStyleBackColor = true;
			this.chkAvg.CheckedChanged += new System.EventHandler(this.edit_Changed);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cmbPolynom
			// 
			this.cmbPolynom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPolynom.FormattingEnabled = true;
			resources.ApplyResources(this.cmbPolynom, "cmbPolynom");
			this.cmbPolynom.Name = "cmbPolynom";
			this.cmbPolynom.SelectedIndexChanged += new System.EventHandler(this.cmbPolynom_SelectedIndexChanged);
			// 
			// grpProcess
			// 
			this.grpProcess.Controls.Add(this.chkSend);
			this.grpProcess.Controls.Add(this.chkActive);
			resources.ApplyResources(this.grpProcess, "grpProcess");
			this.grpProcess.Name = "grpProcess";
			this.grpProcess.TabStop = false;
			// 
			// chkSend
			// 
			resources.ApplyResources(this.chkSend, "chkSend");
			this.chkSend.Name = "chkSend";
			this.chkSend.UseVisualStyleBackColor = true;
			this.chkSend.CheckedChanged += new System.EventHandler(this.edit_Changed);
			// 
			// chkActive
			// 
			resources.ApplyResources(this.chkActive, "chkActive");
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
			// ParamSelectedEdit
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.edtDescription);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.grpProcess);
			this.Controls.Add(this.cmbPolynom);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.grpStatFunc);
			this.Controls.Add(this.edtComment);
			this.Controls.Add(this.label1);
			this.Name = "ParamSelectedEdit";
			this.Load += new System.EventHandler(this.ParamSelectedEdit_Load);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.edtComment, 0);
			this.Controls.SetChildIndex(this.grpStatFunc, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.cmbPolynom, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnStorno, 0);
			this.Controls.SetChildIndex(this.grpProcess, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.edtDescription, 0);
			this.grpStatFunc.ResumeLayout(false);
			this.grpStatFunc.PerformLayout();
			this.grpProcess.ResumeLayout(false);
			this.grpProcess.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TextBox edtComment;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox grpStatFunc;
		private System.Windows.Forms.CheckBox chkAvg;
		private System.Windows.Forms.CheckBox chkStd;
		private System.Windows.Forms.CheckBox chkMax;
		private System.Windows.Forms.CheckBox chkMin;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cmbPolynom;
		private System.Windows.Forms.GroupBox grpProcess;
		private System.Windows.Forms.CheckBox chkSend;
		private System.Windows.Forms.CheckBox chkActive;
		private System.Windows.Forms.TextBox edtDescription;
		private System.Windows.Forms.Label label5;
	}
}
