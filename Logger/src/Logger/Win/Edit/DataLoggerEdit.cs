/*
 * Edits one DataLogger record, its DevEui and its description, inside a BaseEdit form that works
 * on a shared UnitOfWork. The constructor either starts a new entity or reloads the given one by
 * Id through the unit of work, and the Load event hands control to the base class's Init. The
 * overrides fill the two text boxes from the entity, require both to be non-empty, and copy them
 * back before committing.
 */
using Framework.Data;
using Framework.Utils.Interface;
using Framework.Win.Edit;
using Logger.Data;
using Logger.Data.Entities;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Logger.Usb;

namespace Logger.Win.Edit
{
	public partial class DataLoggerEdit : BaseEdit
	{
		private DataLogger _entity;
		private UnitOfWork _unitOfWork;


		/// <summary>
		/// A null entity means create mode; otherwise the record is fetched again by Id from the
		/// unit of work, so edits go to the instance it holds.
		/// </summary>
		public DataLoggerEdit(IEntity entity, UnitOfWork uow)
		{
            _unitOfWork = uow;
            if (entity == null)
            {
                _entity = new DataLogger();
            }
            else
            {
                _entity = _unitOfWork.DataLogger.GetById(entity.Id);
            }

            InitializeComponent();
		}


		private void DataLoggerEdit_Load(object sender, System.EventArgs e)
		{
			Init();
		}

		protected override void LoadData()
		{
			// Id 0 marks an unsaved entity, so for a new logger the boxes stay empty.
			if (_entity.Id > 0)
			{
				edtDevEui.Text = _entity.DevEui;
				edtPopis.Text = _entity.Description;
			}
		}

		protected override bool SaveData()
		{
			_entity.DevEui = edtDevEui.Text;
			_entity.Description = edtPopis.Text;
	
			// Only a new entity (Id 0) is added to the repository; a loaded one is just committed.
			if (_entity.Id == 0)
			{
				_unitOfWork.DataLogger.Add(_entity);
			}
			try
			{
				// A failed commit is shown to the user and reported as false instead of throwing.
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

				if (string.IsNullOrEmpty(edtDevEui.Text))
				{
					_errors.Add(Properties.Resources.EnterDevEui);
				}

				if (string.IsNullOrEmpty(edtPopis.Text))
				{
					_errors.Add(Properties.Resources.EnterDeviceDescription);
				}

				if (_errors.Count() > 0)
				{
					MessageBox.Show(string.Join(Environment.NewLine, _errors),
						   Properties.Resources.WarningTitle,
						   MessageBoxButtons.OK,
						   MessageBoxIcon.Warning);
				}
			return _errors.Count() == 0;
		}

		// Notify the edit control that there are unsaved data
		public void edit_Changed(object sender, EventArgs e)
		{
			ComponentModified();
		}
		
	}
}
