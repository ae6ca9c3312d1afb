using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Framework.Win.Edit
{
    /// <summary>
    /// Base of the edit dialogs: Save validates and saves, then closes with OK; Storno closes with
    /// Cancel. The derived form's resources place the two buttons.
    /// </summary>
    public class BaseEdit : Form
    {
        protected Button btnSave;
        protected Button btnStorno;
        protected List<string> _errors = new List<string>();

        public BaseEdit()
        {
            btnSave = new Button { Name = "btnSave", UseVisualStyleBackColor = true };
            btnStorno = new Button { Name = "btnStorno", UseVisualStyleBackColor = true, DialogResult = DialogResult.Cancel };
            btnSave.Click += btnSave_Click;
            Controls.Add(btnSave);
            Controls.Add(btnStorno);
        }

        /// <summary>
        /// True after an edit that is not saved yet.
        /// </summary>
        protected bool Modified { get; private set; }

        protected void Init()
        {
            LoadData();
            Modified = false;
        }

        protected virtual void LoadData()
        {
        }

        protected virtual bool ValidateData()
        {
            return true;
        }

        protected virtual bool SaveData()
        {
            return true;
        }

        protected void ComponentModified()
        {
            Modified = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (ValidateData() && SaveData())
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
