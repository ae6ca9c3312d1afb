/*
 * Asks for an update file. OK stays disabled until the file picker returns the name of a file that
 * exists. After that, UpdateFile holds the full path and the text box shows it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Framework.Win.Dialogs;
using Logger.Win.Properties;

namespace Logger.Win.Dialog
{
    public partial class FwUpdateDlg : BaseDialog
    {
        #region Member fields
        string _updateFile;
        #endregion Member fields

        #region Services and properties
        public string UpdateFile
        {
            get { return _updateFile; }
            set { _updateFile = value; }
        }
        #endregion Services and properties

        #region Constructors
        public FwUpdateDlg()
        {
            InitializeComponent();
            // Only a successful selection in btnFileSelect_Click enables OK, so the dialog cannot
            // end with OK before a file is chosen.
            btnOk.Enabled = false;
        }
        #endregion Constructors

        #region Public and private methods
        private void btnFileSelect_Click(object sender, EventArgs e)
        {
            // Otevře se dlg pro výběr souboru
            using (OpenFileDialog ofdlg = new OpenFileDialog())
            {
                ofdlg.Filter = Resources.BinFileFilter;
                ofdlg.Title = Resources.UpdateSelectFile;
                // A cancelled picker, an empty name or a missing file returns early, which keeps
                // the previous path and the OK state as they were.
                if (ofdlg.ShowDialog() != DialogResult.OK)
                    return;

                if (String.IsNullOrEmpty(ofdlg.FileName))
                    return;

                if (!File.Exists(ofdlg.FileName))
                    return;

                // Whatever was typed in the text box is not read back; UpdateFile is set only
                // here.
                _updateFile = ofdlg.FileName;
                edtUpdateFile.Text = _updateFile;
                btnOk.Enabled = true;
            }
        }
        #endregion Public and private methods
    }
}
