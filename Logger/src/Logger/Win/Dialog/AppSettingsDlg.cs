/*
 * Lets the user pick the program language. The combo box lists display names, and the stored
 * culture name selects one of them on load. OK writes the culture name that matches the chosen
 * item and saves it.
 */
using Framework.Win.Dialogs;
using Logger.Win.Const;
using Logger.Win.Params;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Logger.Win.Dialog
{
    public partial class AppSettingsDlg : BaseDialog
    {
        #region Member fields
        private AppParams _appParams;
        #endregion Member fields

        #region Servises and properties
        public string Language { get; set; }

        #endregion Servises and properties

        #region Constructors
        public AppSettingsDlg(AppParams appParams)
		{
            _appParams = appParams;

            InitializeComponent();

            Init();
        }

        #endregion Constructors

        #region Public and private methods
        private void Init()
		{
            foreach (string val in Languages.LanguageDict.Values)
            {
                cmbLanguages.Items.Add(val);
            }
        }

        private void AppSettingsDlg_Load(object sender, EventArgs e)
        {
            Language = _appParams.Language;
            // Turns the stored culture name into its display name and selects the item with
            // exactly that text, so "cs-CZ" selects "czech".
            cmbLanguages.SelectedIndex = cmbLanguages.FindStringExact(Languages.LanguageDict[_appParams.Language]);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Reverses the lookup: the key whose value equals the chosen item is stored, so
            // "english" gives "en".
            _appParams.Language = Languages.LanguageDict.Where(x => x.Value == cmbLanguages.SelectedItem.ToString()).FirstOrDefault().Key;
            _appParams.Save();
            Close();
        }

        #endregion Public and private methods
    }
}
