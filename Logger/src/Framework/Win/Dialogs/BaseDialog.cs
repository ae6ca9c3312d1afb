using System.Windows.Forms;

namespace Framework.Win.Dialogs
{
    /// <summary>
    /// Base of the dialogs with OK and Storno; the derived form's resources place the two buttons.
    /// </summary>
    public class BaseDialog : Form
    {
        protected Button btnOk;
        protected Button btnStorno;

        public BaseDialog()
        {
            btnOk = new Button { Name = "btnOk", UseVisualStyleBackColor = true };
            btnStorno = new Button { Name = "btnStorno", UseVisualStyleBackColor = true, DialogResult = DialogResult.Cancel };
            Controls.Add(btnOk);
            Controls.Add(btnStorno);
        }
    }
}
