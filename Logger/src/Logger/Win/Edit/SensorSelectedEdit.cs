/*
 * Edits one sensor record of a logger. The constructor either creates a new record that carries
 * the parent id or fetches the stored one by id through the unit of work. LoadData fills the
 * fields from the record. ValidateData checks the identification, the address and whether the
 * address already exists. SaveData copies the fields back and commits.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Framework.Utils.Interface;
using Framework.Win.Edit;
using Logger.Data;
using Logger.Data.Entities;

namespace Logger.Win.Edit
{
    /// <summary>
    /// Editace dat senzoru
    /// </summary>
    public partial class SensorSelectedEdit : BaseEdit
    {
        #region Fields
        private SensorSelected _entity;
        private UnitOfWork _unitOfWork;
        #endregion Fields

        #region Constructors & Destructors
        public SensorSelectedEdit(IEditParams editParams, UnitOfWork uow)
        {
            // Uloží zdroj dat
            _unitOfWork = uow;

            // A null entity means a new sensor; IdParent becomes its IdLogger, which the address
            // check in ValidateData passes on.
            if (editParams.Entity == null)
            {
                _entity = new SensorSelected();
                _entity.IdLogger = editParams.IdParent;
            }
            else
            {
                // The record comes from the same unit of work that later commits it.
                _entity = _unitOfWork.Sensor.GetById(editParams.Entity.Id);
            }
            
            InitializeComponent();
        }
        #endregion Constructors & Destructors

        #region Methods
        private void edtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace and always passes; any other key is dropped unless it is an
            // ASCII letter or digit.
            if (e.KeyChar != (char)8)
            {
                e.Handled = !Regex.IsMatch(e.KeyChar.ToString(), "^[a-zA-Z0-9]+$");
            }
        }

        private void SensorSelectedEdit_Load(object sender, EventArgs e)
        {
            // Data editačního okna
            Init();
        }

        protected override void LoadData()
        {
            // nactení dat
            if (_entity.Id > 0)
            {
                edtIdent.Text = _entity.Ident.ToString();
                edtAddress.Text = _entity.Address;
                chkActive.Checked = _entity.Active;
                edtDescription.Text = _entity.Description;
                edtComment.Text = _entity.Comment;
            }
            else
            {
                chkActive.Checked = true;
            }
        }

        protected override bool SaveData()
        {
            // uložení dat
            _entity.Ident = Convert.ToInt32(edtIdent.Text);
            _entity.Address = edtAddress.Text;
            _entity.Active = chkActive.Checked;
            _entity.Description = edtDescription.Text;
            _entity.Comment = edtComment.Text;
            _entity.RainSensor = 0; // Pluviograf hledat nebudu

            // Only a new sensor (Id 0) is added; a stored one is written by the commit alone.
            if (_entity.Id == 0)
            {
                _unitOfWork.Sensor.Add(_entity);
            }

            // A failed commit is shown to the user and yields false, so the exception does not
            // propagate.
            try
            {
                _unitOfWork.Commit();
                return true;
            }
            catch
            {
                MessageBox.Show(Properties.Resources.ErrorData, Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        protected override bool ValidateData()
        {
            _errors.Clear();

            // An identification that is empty or no whole number is not taken.
            if (!Int32.TryParse(edtIdent.Text, out _))
            {
                _errors.Add(Properties.Resources.EnterSensorIdentification);
            }
            if (String.IsNullOrEmpty(edtAddress.Text))
            {
                _errors.Add(Properties.Resources.EnterSensorAddress);
            }
           
            if (!String.IsNullOrEmpty(edtAddress.Text))
            {
                // Runs only when an address was entered, passing the logger id, this sensor's Id
                // and the text.
                if (_unitOfWork.Sensor.AddressExists(_entity.IdLogger, _entity.Id, edtAddress.Text))
                {
                    _errors.Add(Properties.Resources.SensorAddressExists);
                }
            }

            // Chyby validace
            if (_errors.Count() > 0)
            {
                // All messages are shown together, one per line; any message makes validation
                // fail.
                MessageBox.Show(string.Join(Environment.NewLine, _errors), Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return _errors.Count() == 0;
        }

        public void edit_Changed(object sender, EventArgs e)
        {
            // Model was changed
            ComponentModified();
        }

        private void edtIdent_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)8)
            {
                // Only digits and backspace can be typed. ValidateData still parses the text,
                // because an empty field or a value such as 9999999999 passes this filter.
                e.Handled = !Regex.IsMatch(e.KeyChar.ToString(), "^[0-9]+$");
            }
        }
        #endregion Methods
    }
}
