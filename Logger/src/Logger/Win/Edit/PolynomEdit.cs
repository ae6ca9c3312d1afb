/*
 * Edits one Polynom record of a logger: four float coefficients A0 to A3, an active flag and a
 * description. The constructor creates a new polynom under the parent id or reloads the existing
 * one, and the Load event passes control to the base class's Init. Key filtering limits what can
 * be typed into the coefficient boxes, validation requires at least one coefficient and checks
 * that each filled one parses as a number, and saving converts the filled boxes to float before
 * adding a new record and committing.
 */
using Framework.Win.Edit;
using Logger.Data;
using Logger.Data.Entities;
using System;
using System.Linq;
using System.Windows.Forms;
using Framework.Utils.Interface;

namespace Logger.Win.Edit
{
    public partial class PolynomEdit : BaseEdit
    {
        private Polynom _entity;
        private UnitOfWork _unitOfWork;

        /// <summary>
        /// A null entity means create mode, and the new polynom is tied to the logger given as
        /// IdParent.
        /// </summary>
        public PolynomEdit(IEditParams editParams, UnitOfWork uow)
        {
            _unitOfWork = uow;
            if (editParams.Entity == null)
            {
                _entity = new Polynom();
                _entity.IdLogger = editParams.IdParent;
            }
            else
            {
                _entity = _unitOfWork.Polynom.GetById(editParams.Entity.Id);
            }

            InitializeComponent();
		}

        private void PolynomEdit_Load(object sender, System.EventArgs e)
        {
			Init();
        }

        protected override void LoadData()
        {
            if (_entity.Id > 0)
            {
                // Coefficients are shown with the current culture's formatting, the same culture
                // ValidateData and SaveData parse with.
                edtPolynomA0.Text = _entity.A0.ToString();
                edtPolynomA1.Text = _entity.A1.ToString();
                edtPolynomA2.Text = _entity.A2.ToString();
                edtPolynomA3.Text = _entity.A3.ToString();
                chkActive.Checked = _entity.Active;
                edtDescription.Text = _entity.Description;
            }
            else
            {
                chkActive.Checked = true;
            }
        }


        protected override bool SaveData()
        {
            // An empty box leaves that coefficient at the entity's current value instead of
            // resetting it.
            if (!string.IsNullOrEmpty(edtPolynomA0.Text))
            {
                // Parsed as double in the current culture, then narrowed to float; with a comma
                // decimal separator "0,125" becomes 0.125f.
                _entity.A0 = (float)Convert.ToDouble(edtPolynomA0.Text);
            }

            if (!string.IsNullOrEmpty(edtPolynomA1.Text))
            {
                _entity.A1 = (float)Convert.ToDouble(edtPolynomA1.Text);
            }

            if (!string.IsNullOrEmpty(edtPolynomA2.Text))
            {
                _entity.A2 = (float)Convert.ToDouble(edtPolynomA2.Text); ;
            }

            if (!string.IsNullOrEmpty(edtPolynomA3.Text))
            {
                _entity.A3 = (float)Convert.ToDouble(edtPolynomA3.Text); ;
            }
            _entity.Active = chkActive.Checked;
            _entity.Description = edtDescription.Text;


            // Only a new entity (Id 0) is added; a loaded one is just committed.
            if (_entity.Id == 0)
            {
                _unitOfWork.Polynom.Add(_entity);
            }
            try
            {
                _unitOfWork.Commit();
                return true;
            }
            catch
            {
                MessageBox.Show(Properties.Resources.ErrorData,
                       Properties.Resources.ErrorTitle,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return false;
            }
        }

        protected override bool ValidateData()
        {
            _errors.Clear();
			// The error is raised only when all four boxes are empty; one filled coefficient is
			// enough.
			if (string.IsNullOrEmpty(edtPolynomA0.Text) 
				&& string.IsNullOrEmpty(edtPolynomA1.Text)
				&& string.IsNullOrEmpty(edtPolynomA2.Text)
				&& string.IsNullOrEmpty(edtPolynomA3.Text))
			{
				_errors.Add(Logger.Win.Properties.Resources.EnterPolynomCoefficient);

			}
			// A coefficient that is entered must be a number in the current culture.
			if (new[] { edtPolynomA0, edtPolynomA1, edtPolynomA2, edtPolynomA3 }.Any(p => !string.IsNullOrEmpty(p.Text) && !double.TryParse(p.Text, out _)))
			{
				_errors.Add(Logger.Win.Properties.Resources.PolynomCoefficientNotNumber);
			}

			if (_errors.Count() > 0)
			{
				MessageBox.Show(string.Join(Environment.NewLine, _errors),
					   Properties.Resources.ErrorTitle,
					   MessageBoxButtons.OK,
					   MessageBoxIcon.Warning);
			}
				return _errors.Count() == 0;
		}

		private void edtPolynom_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Keys that are neither control keys nor digits are rejected unless they are '.', ','
			// or '-'; Backspace and other control keys pass through.
			if(!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)){
				if(e.KeyChar != '.' && e.KeyChar != ','  && !(e.KeyChar == '-'))
				{
					e.Handled = true;
				}
			}
			// A second '.' is rejected when the box already has one, so typing '.' into "1.5" is
			// ignored; ',' and '-' are not limited in count here, and ValidateData still parses
			// every filled box.
			if(e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Every coefficient, description and active control is wired to this handler in the
		/// designer, so any edit flags unsaved data.
		/// </summary>
		private void edit_Changed(object sender, EventArgs e)
		{
			ComponentModified();
		}
	}
}
