/*
 * Edits one ParamSelected record belonging to a selected sensor: its description, comment, active
 * flag, chosen polynom and a set of statistic functions stored as a bit mask. The constructor
 * creates the record under the parent id or reloads it, and records whether the parent sensor is a
 * rain sensor, which disables most inputs and drops the statistic-function requirement. The
 * polynom list comes from the active polynoms of the sensor's logger; picking one writes its Id
 * straight into the entity, and validation then checks that Id.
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
	public partial class ParamSelectedEdit : BaseEdit
	{
		private ParamSelected _entity;
		private UnitOfWork _unitOfWork;
		/// <summary>
		/// True only when the edit parameters carry a SensorSelected whose RainSensor equals 1;
		/// with no parameter it stays false.
		/// </summary>
		private bool _rainSensor;

		public ParamSelectedEdit(IEditParams editParams, UnitOfWork uow)
		{
			_unitOfWork = uow;
			if (editParams.Entity == null)
			{
				_entity = new ParamSelected();
				_entity.IdSensorSelected = editParams.IdParent;
			}
			else
			{
				_entity = _unitOfWork.Parameter.GetById(editParams.Entity.Id);
			}
			
			if (editParams.Parameter != null)
			{
				_rainSensor = (editParams.Parameter as SensorSelected).RainSensor == 1;
			}
			InitializeComponent();
		}

        private void ParamSelectedEdit_Load(object sender, System.EventArgs e)
        {
			Init();
		}

		private void DesignForm()
		{
			edtDescription.Enabled = !_rainSensor;
			edtComment.Enabled = !_rainSensor;
			grpStatFunc.Enabled = !_rainSensor;
			grpProcess.Enabled = !_rainSensor;
		}


		protected override void LoadData()
		{
			// Runs before values are filled so the enabled state already matches the sensor type.
			DesignForm();
			SensorSelected sensor = _unitOfWork.Sensor.GetById(_entity.IdSensorSelected);
			// The sensor is looked up to get its logger, so only that logger's active polynoms are
			// offered.
			cmbPolynom.DataSource = _unitOfWork.Polynom.Find(p => p.IdLogger == sensor.IdLogger && p.Active == true).ToList();
			cmbPolynom.DisplayMember = nameof(Polynom.Func);
			cmbPolynom.ValueMember = nameof(Polynom.Id);

			if (_entity.Id > 0)
			{
				edtDescription.Text = _entity.Description;
				chkActive.Checked = _entity.Active == 1 ? true : false;
				chkSend.Checked = true;
				edtComment.Text = _entity.Comment;
				// Bit 0x01 drives chkAvg, 0x02 chkMin, 0x04 chkMax and 0x08 chkStd; for example
				// StatFunc 5 checks chkAvg and chkMax.
				chkAvg.Checked = (_entity.StatFunc & 0x01) > 0 ? true : false;
				chkMin.Checked = (_entity.StatFunc & 0x02) > 0 ? true : false;
				chkMax.Checked = (_entity.StatFunc & 0x04) > 0 ? true : false;
				chkStd.Checked = (_entity.StatFunc & 0x08) > 0 ? true : false;
				cmbPolynom.SelectedItem = _entity.Polynom;
			}
			else
			{
				// A new record starts with no polynom shown and the active box checked.
				cmbPolynom.SelectedIndex = -1;
				chkActive.Checked = true;
			}
		}


		protected override bool SaveData()
		{
			_entity.Description = edtDescription.Text;
			_entity.Active = chkActive.Checked ? 1 : 0;
			_entity.Send = 1;
			_entity.Comment = edtComment.Text;
			// The mask is rebuilt from zero so unchecked boxes clear their bits; chkAvg plus
			// chkStd gives 0x01 | 0x08 = 9.
			_entity.StatFunc = 0;
			if (chkAvg.Checked) _entity.StatFunc |= 0x01;
			if (chkMin.Checked) _entity.StatFunc |= 0x02;
			if (chkMax.Checked) _entity.StatFunc |= 0x04;
			if (chkStd.Checked) _entity.StatFunc |= 0x08;


			if (_entity.Id == 0)
			{
				_unitOfWork.Parameter.Add(_entity);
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
			// For a new record IdPolynom is filled only when a polynom is picked in the combo box,
			// so a value below 1 means none was chosen.
			if(_entity.IdPolynom < 1)
			{
				_errors.Add(Logger.Win.Properties.Resources.SelectPolynom);

			}

			// An active parameter on a non-rain sensor needs at least one statistic function;
			// inactive or rain-sensor parameters may have none.
			if(!_rainSensor && chkActive.Checked && !chkAvg.Checked && !chkMin.Checked && !chkMax.Checked && !chkStd.Checked)
			{
				_errors.Add(Logger.Win.Properties.Resources.SelectStatFunction);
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

			private void cmbPolynom_SelectedIndexChanged(object sender, EventArgs e)
			{

				// With SelectedIndex -1 nothing is selected, so IdPolynom is left unchanged but
				// the form is still marked modified.
				if (cmbPolynom.SelectedIndex > -1)
				{
					int id;
					// SelectedValue carries the polynom's Id through ValueMember; TryParse skips
					// the assignment if it is not an integer.
					if (int.TryParse(cmbPolynom.SelectedValue.ToString(), out id))
					{
						_entity.IdPolynom = id;
					}
				}
				ComponentModified();
			}
			// Notify the edit control that there are unsaved data
			public void edit_Changed(object sender, EventArgs e)
		{
			ComponentModified();
		}
	}
}
