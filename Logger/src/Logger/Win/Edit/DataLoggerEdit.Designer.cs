namespace Logger.Win.Edit
{
    partial class DataLoggerEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataLoggerEdit));
            this.edtDevEui = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.edtPopis = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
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
            // edtDevEui
            // 
            resources.ApplyResources(this.edtDevEui, "edtDevEui");
            this.edtDevEui.Name = "edtDevEui";
            this.edtDevEui.TextChanged += new System.EventHandler(this.edit_Changed);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // edtPopis
            // 
            resources.ApplyResources(this.edtPopis, "edtPopis");
            this.edtPopis.Name = "edtPopis";
            this.edtPopis.TextChanged += new System.EventHandler(this.edit_Changed);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // DataLoggerEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.edtPopis);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edtDevEui);
            this.Controls.Add(this.label1);
            this.Name = "DataLoggerEdit";
            this.Load += new System.EventHandler(this.DataLoggerEdit_Load);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnStorno, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.edtDevEui, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.edtPopis, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox edtDevEui;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox edtPopis;
        private System.Windows.Forms.Label label2;
    }
}
