/*
 * Main window of a desktop tool that keeps data loggers, their sensors, parameters and polynomials
 * in a database and sends that setup to a logger over USB. Choosing a logger in the combo reloads
 * its sensors, polynomials and interval settings, and choosing a sensor reloads its parameters.
 * USB events reach OnUsbData, which either drives the firmware-update progress directly or stores
 * the latest reply in the shared _usbDataInfo for the polling loop in GetLoggerFlashData. A
 * download appends hex chunks to a .data file next to the chosen CSV path, and ExportCsvData then
 * converts that file using a record size worked out from the active parameters. Status-bar and
 * button changes go through setters that switch to the UI thread when called from another thread.
 */
using Framework.Win.Params;
using Logger.Data;
using Logger.Data.Entities;
using Logger.Usb;
using Logger.Usb.Dto;
using Logger.Usb.Enums;
using Logger.Utils;
using Logger.Win.Dialog;
using Logger.Win.Edit;
using Logger.Win.Init;
using Logger.Win.Params;
using Logger.Win.Properties;
using Logger.Win.Utils;
using Logger.Win.WebApi;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;


namespace Win
{

	public partial class MainForm : Form
	{
		private const int _TIMER_INTERVAL = 2000;
		/// <summary>
		/// A download ends with an error when the logger sends nothing for this long (ms); after
		/// the shorter pause time without a reply, the waiting loop sleeps between its checks.
		/// </summary>
		private const int _DATA_REPLY_TIMEOUT = 10000;
		private const int _DATA_REPLY_PAUSE = 100;
		/// <summary>
		/// Both sizes are added once per record by GetBytesNumberOfValuesAndHeaders; the rain bytes
		/// are added only when the logger has a rain sensor.
		/// </summary>
		private const int _TIME_BYTES_COUNT = 6;
		private const int _RAIN_BYTES_COUNT = 4;
		/// <summary>
		/// The limits are checked before an insert dialog opens. EditSensor and EditPolynom count
		/// sensors and polynomials for the selected logger. EditParam counts parameters with
		/// Parameter.GetCount and passes the logger id.
		/// </summary>
		private const int _MAX_SENSOR_COUNT = 16;
		private const int _MAX_POLYNOM_COUNT = 16;
		private const int _MAX_PARAMETER_COUNT = 64;

		/// <summary>
		/// The Set* helpers below use these delegates to re-run their Update* twin through Invoke
		/// when they are called off the UI thread.
		/// </summary>
		private delegate void SafeCallDelegateBool(Boolean value);
		private delegate void SafeCallDelegateEnabled(Control button, Boolean value);
		private delegate void SafeCallDelegateInt(Int32 value);
		private delegate void SafeCallDelegateText(String text);

		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MainForm));

		readonly byte[] commandOkArray = new byte[] { 0x5A, 0xA5 };

		private InitApp _appSettings;
		private UsbCommands _usbCommands;
		private UsbDeviceDetect _usbDeviceDetect;
		private UnitOfWork _unitOfWork;
		/// <summary>
		/// Settings entity for the logger selected in the combo. RefreshLoggerSettings replaces it
		/// on every logger change, and SaveIntervals edits and commits it through the same unit of
		/// work that loaded it.
		/// </summary>
		private LoggerSettings _loggerSettings;
		/// <summary>
		/// Shared by OnUsbData and GetLoggerFlashData. OnUsbData writes the last reply's command,
		/// data, CRC and segment numbers. Only the download loop moves State.
		/// </summary>
		private UsbDataInfo _usbDataInfo;
		private AppParams _appParams;

		private AppParamController _appParamController;

		/// <summary>
		/// All three are set by btnGetLoggerData_Click before a download starts. SaveDataToFile
		/// appends to _rawDataPath, and ExportCsvData later reads all three.
		/// </summary>
		private Int32 _idLogger;
		private String _exportPath;
		private String _rawDataPath;

		public MainForm()
		{
			InitializeComponent();
			// Must run after InitializeComponent, because it replaces the combo items the designer
			// loaded from resources.
			FillTimeIntervalCombo();
			MaximizeBox = false;

			_appSettings = new InitApp();

			// The handlers are attached before Init() runs, so any event raised during
			// _usbCommands.Init already reaches this form.
			_usbCommands = new UsbCommands();
			_usbCommands.UsbConnected += new EventHandler(OnUsbConnected);
			_usbCommands.UsbData += new EventHandler(OnUsbData);

			_usbDeviceDetect = new UsbDeviceDetect();
			_usbDeviceDetect.UsbAdded += new EventHandler(OnUsbAdded);
			_usbDeviceDetect.UsbRemoved += new EventHandler(OnUsbRemoved);

			_usbDataInfo = new UsbDataInfo();

			// With full-row, single selection, SelectedCells[0].RowIndex and CurrentRow point to
			// the same row. The edit and delete handlers rely on that.
			grdSensors.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grdSensors.MultiSelect = false;
			grdSensors.RowPrePaint += new DataGridViewRowPrePaintEventHandler(grid_RowPrePaint);

			grdParams.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grdParams.MultiSelect = false;
			grdParams.RowPrePaint += new DataGridViewRowPrePaintEventHandler(grid_RowPrePaint);

			grdPolynoms.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grdPolynoms.MultiSelect = false;
			grdPolynoms.RowPrePaint += new DataGridViewRowPrePaintEventHandler(grid_RowPrePaint);

			// The grid area takes the height of the polynomial panel, and all three grids get the
			// same height so they line up when the panel is shown.
			pnlGrids.Height = pnlPolynoms.Height;
			grdSensors.Height = grdParams.Height = grdPolynoms.Height;

			// Runs last, once the controls and USB objects exist, because it can end the process.
			Init();
		}

		private void FillTimeIntervalCombo()
		{
			cmbMeasureInterval.Items.Clear();
			// Each combo entry is a key of IntervalDict. TestIntervals and IntervalDesign turn the
			// selected text back into minutes with GetMinutesByTextInterval.
			foreach (var p in Logger.Win.Const.TimeIntervals.IntervalDict)
			{
				cmbMeasureInterval.Items.Add(p.Key);
			}
		}

		/// <summary>
		/// A startup error is logged and shown, and the program ends: the window cannot work
		/// without its database.
		/// </summary>
		private void Init()
		{
			try
			{
				// USB is set up first, then the database context and the stored parameters. An
				// exception from any of the three goes to the catch below.
				_usbCommands.Init();
				_unitOfWork = new UnitOfWork(new LoggerDbContext());
				InitParams();
			}
			catch (Exception ex)
			{
				if (log.IsErrorEnabled) log.Error(ex.Message);
				MessageBox.Show(ex.Message, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Environment.Exit(1);
			}
		}

		private void InitParams()
		{
			_appParamController = new AppParamController(_unitOfWork);
			_appParamController.LoadData();
			_appParams = new AppParams(_appParamController);
			// When no language is stored, "en" is set on _appParams. btnSettings_Click later
			// compares against this value.
			if (String.IsNullOrEmpty(_appParams.Language))
			{
				_appParams.Language = "en";
			}
		}
		private void MainForm_Load(object sender, EventArgs e)
		{
			// Each ShowHidePolynoms call changes the form width by the panel width, so this call
			// with false takes the panel width off the designer's width.
			ShowHidePolynoms(false);
			pnlChangeSensorAddress.Visible = false;
			// Selects the first logger, if there is one, and loads its sensors, polynomials and
			// settings.
			RefreshLoggers(0);
			UpdateTitleText();
		}

		private void UpdateTitleText()
		{
			System.Reflection.Assembly thisExe;
			thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			System.Diagnostics.FileVersionInfo file = System.Diagnostics.FileVersionInfo.GetVersionInfo(thisExe.Location);

			// The title carries the file version of the running assembly.
			Text = "SDI-12 Data logger " + file.FileVersion;
		}

		private void grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// Drops the Focus part from painting, so no dotted focus rectangle is drawn around the
			// current cell.
			e.PaintParts = e.PaintParts & ~DataGridViewPaintParts.Focus;
		}

		public void OnUsbConnected(
			object sender,
			System.EventArgs e)
		{
			// The status label and the device buttons listed in EnableButtons follow the reported
			// connection state.
			if ((e as UsbEventArgs).Connected)
			{
				sblUsbStateInfo.Text = Resources.UsbConnected;
				EnableButtons(true);
			}
			else
			{
				sblUsbStateInfo.Text = Resources.UsbDisconnected;
				EnableButtons(false);
			}
		}

		public void OnUsbAdded(
			object sender,
			System.EventArgs e)
		{
			// Plugging in a device re-runs the USB setup, and removing one (next handler) calls
			// DeInit. The connection label changes only through OnUsbConnected.
			_usbCommands.Init();
		}

		public void OnUsbRemoved(
			object sender,
			System.EventArgs e)
		{
			_usbCommands.DeInit();
		}

		private int SearchBytes(byte[] src, byte[] pattern)
		{
			int maxFirstCharSlot = src.Length - pattern.Length + 1;
			int i;
			for (int i1 = 0; i1 < maxFirstCharSlot; i1++)
			{
				if (src[i1] != pattern[0])
				{
					continue;
				}

				for (i = pattern.Length - 1; i >= 1 && src[i1 + i] == pattern[i]; i--)
				{
					;
				}

				if (i == 0) return i1;
			}

			return -1;
		}

		public void OnUsbData(
			object sender,
			System.EventArgs e)
		{
			UsbEventArgs evArgs = e as UsbEventArgs;
			// Only the FwUpdate and GetData states are handled. Events that arrive in any other
			// state, None included, do nothing here.
			switch (_usbCommands.LoggerState)
			{
				// During a firmware update, Start sets the progress maximum to the chunk count
				// and InProgress advances the bar. Completed and Error return LoggerState to None and
				// re-enable the buttons.
				case LoggerState.FwUpdate:
					switch (evArgs.State)
					{
						case UsbState.None:
							break;
						case UsbState.Start:
							SetProgressValue(0);
							SetProgressVisibility(true);
							SetProgressMax(evArgs.MaxChunks);
							SetActionInfoVisibility(true);
							SetActionInfoText(Resources.UpdateRequest);
							break;
						case UsbState.InProgress:
							SetProgressValue(evArgs.ChunkNumber);
							SetActionInfoText(Resources.UpdateInProgress);
							break;
						case UsbState.Completed:
							_usbCommands.LoggerState = LoggerState.None;
							SetProgressValue(evArgs.MaxChunks);
							SetProgressVisibility(false);
							SetActionInfoText(Resources.UpdateCompleted);
							SetActionInfoVisibility(false);
							EnableButtons(_usbCommands.UsbInitialized);

							// Invoke shows the message box on the UI thread, owned by this form,
							// whatever thread raised the event.
							Invoke(new Action(() =>
						  {
							  MessageBox.Show(this, Resources.UpgradeFinished);
						  }));
							break;
						case UsbState.Error:
							_usbCommands.LoggerState = LoggerState.None;
							SetProgressVisibility(false);
							SetActionInfoText(Resources.UpdateError);
							SetActionInfoVisibility(false);
							EnableButtons(_usbCommands.UsbInitialized);
							Invoke(new Action(() =>
						  {
							  MessageBox.Show(this, Resources.UpgradeError);
						  }));
							break;
					}

					break;

				case LoggerState.GetData:
					switch (evArgs.State)
					{
						case UsbState.None:
							break;
						case UsbState.Start:
							// Start stores the chunk count, and Completed and Error put
							// LoggerState back to None. None of these cases touch
							// _usbDataInfo.State, which belongs to the download loop.
							_usbDataInfo.DataSegmentMax = evArgs.MaxChunks;
							break;
						case UsbState.InProgress:
							break;
						case UsbState.Completed:
							_usbCommands.LoggerState = LoggerState.None;
							break;
						case UsbState.Error:
							_usbCommands.LoggerState = LoggerState.None;
							break;
					}
					// Every GetData event overwrites these fields, whatever its state. The polling
					// loop therefore sees only the latest reply, and a reply it has not read yet
					// is replaced by the next one.
					_usbDataInfo.Data = evArgs.Data;
					_usbDataInfo.CrcChunk = evArgs.Crc;
					_usbDataInfo.DataSegment = evArgs.ChunkNumber;
					_usbDataInfo.DataSegmentMax = evArgs.MaxChunks;
					_usbDataInfo.Command = evArgs.InfoStruct.Command;
					break;
			}
		}

		private void SetAdrText(String text)
		{
			labAddressInfo.Text = text;
		}

		private void UpdateProgressBarValue(Int32 value)
		{
			sbpProgress.Value = value;
		}

		private void SetProgressValue(Int32 value)
		{
			// InvokeRequired is true when the caller is not the UI thread. Invoke then blocks
			// until UpdateProgressBarValue has run there. The same pattern repeats in each Set*
			// helper below.
			if (this.InvokeRequired)
			{
				SafeCallDelegateInt d = new SafeCallDelegateInt(UpdateProgressBarValue);
				this.Invoke(d, new object[] { value });
			}
			else
			{

				sbpProgress.Value = value;
				sbpProgress.Invalidate();
			}
		}


		private void UpdateProgressBarMax(Int32 value)
		{
			sbpProgress.Maximum = value;
		}

		private void SetProgressMax(Int32 value)
		{
			if (this.InvokeRequired)
			{
				SafeCallDelegateInt d = new SafeCallDelegateInt(UpdateProgressBarMax);
				this.Invoke(d, new object[] { value });
			}
			else
			{

				sbpProgress.Maximum = value;
			}
		}

		private void UpdateProgressBarVisibility(Boolean value)
		{
			sbpProgress.Visible = value;
		}

		private void SetProgressVisibility(Boolean value)
		{
			if (this.InvokeRequired)
			{
				SafeCallDelegateBool d = new SafeCallDelegateBool(UpdateProgressBarVisibility);
				this.Invoke(d, new object[] { value });
			}
			else
			{

				sbpProgress.Visible = value;
			}
		}

		private void UpdateActionInfo(String value)
		{
			sblActionInfo.Text = value;
		}

		private void SetActionInfoText(String value)
		{
			if (this.InvokeRequired)
			{
				SafeCallDelegateText d = new SafeCallDelegateText(UpdateActionInfo);
				this.Invoke(d, new object[] { value });
			}
			else
			{

				sblActionInfo.Text = value;
			}
		}

		private void UpdateActionInfoVisibility(Boolean value)
		{
			sblActionInfo.Visible = value;
		}

		private void SetActionInfoVisibility(Boolean value)
		{
			if (this.InvokeRequired)
			{
				SafeCallDelegateBool d = new SafeCallDelegateBool(UpdateActionInfoVisibility);
				this.Invoke(d, new object[] { value });
			}
			else
			{

				sblActionInfo.Visible = value;
			}
		}


		private void UpdateButtonEnabled(Control button, Boolean enabled)
		{
			button.Enabled = enabled;
		}

		/// <summary>
		/// Takes Control rather than Button, so the same helper can enable the btnSetSensorAddress
		/// check box.
		/// </summary>
		private void SetButtonEnabled(Control button, Boolean enabled)
		{
			if (this.InvokeRequired)
			{
				SafeCallDelegateEnabled d = new SafeCallDelegateEnabled(UpdateButtonEnabled);
				this.Invoke(d, new object[] { button, enabled });
			}
			else
			{
				button.Enabled = enabled;
			}
		}


		private void EnableButtons(Boolean enabled)
		{
			// These ten controls need a connected logger. Logger, sensor, parameter and polynomial
			// editing, btnSettings and btnApiSendData are never toggled here.
			SetButtonEnabled(btnSendSettings, enabled);
			SetButtonEnabled(btnGetLoggerData, enabled);
			SetButtonEnabled(btnSetIntervals, enabled);
			SetButtonEnabled(btnResetSettings, enabled);
			SetButtonEnabled(btnSetTime, enabled);
			SetButtonEnabled(btnClearFlashData, enabled);
			SetButtonEnabled(btnGetSensorAddress, enabled);
			SetButtonEnabled(btnSetSensorAddress, enabled);
			SetButtonEnabled(btnFwUpdate, enabled);
			SetButtonEnabled(btnInfoSettings, enabled);
		}


		private void DesignGrids()
		{
			// Hides the columns that binding generates from entity properties. Hidden cells still
			// hold their values, which btnSensorDelete_Click reads. A name with no matching column
			// would give null and throw here.
			grdSensors.Columns["Id"].Visible = false;
			grdSensors.Columns["IdLogger"].Visible = false;
			grdSensors.Columns["Comment"].Visible = false;
			grdSensors.Columns["ParamSelected"].Visible = false;
			grdSensors.Columns["Description"].Visible = false;
			grdSensors.Columns["RainSensor"].Visible = false;
		}



		private void RefreshLoggers(int indexSelected)
		{
			// DataSource is set before DisplayMember and ValueMember. SelectedValue then returns
			// the logger Id, which every handler parses as an int.
			cmbDataLogger.DataSource = _unitOfWork.DataLogger.GetAll();
			cmbDataLogger.DisplayMember = "Caption";
			cmbDataLogger.ValueMember = "Id";
			// The index is applied only if it lies inside the new list. For example, EditLogger
			// passes the old count N after an insert, which is the last index of the N+1 loggers.
			if (cmbDataLogger.Items.Count > indexSelected)
			{
				cmbDataLogger.SelectedIndex = indexSelected;
			}
			// Called explicitly so the grids and settings reload even when the selected index did
			// not change.
			cmbDataLogger_SelectedIndexChanged(cmbDataLogger, null);
		}


		private void RefreshLoggerSettings(Int32 id)
		{
			// Takes the first settings row of the logger. If there is none, a row with all
			// intervals at zero is added and committed. A commit failure is swallowed, and the new
			// entity stays in the unit of work.
			_loggerSettings = _unitOfWork.LoggerSettings.Find(p => p.IdLogger == id).FirstOrDefault();
			if (_loggerSettings == null)
			{
				_loggerSettings = new LoggerSettings();
				_loggerSettings.MeasInterval = 0;
				_loggerSettings.SaveInterval = 0;
				_loggerSettings.SendInterval = 0;
				_loggerSettings.IdLogger = id;
				_unitOfWork.LoggerSettings.Add(_loggerSettings);
				try
				{
					_unitOfWork.Commit();
				}
				catch
				{
				}
			}
			// A measurement interval of zero means not set, so the combo selection is cleared.
			// These assignments fire Interval_ValueChanged, which refreshes the derived labels.
			if (_loggerSettings.MeasInterval > 0)
			{
				Int32 index = Logger.Win.Const.TimeIntervals.GetIndexByInterval(_loggerSettings.MeasInterval);
				cmbMeasureInterval.SelectedIndex = index;
			}
			else
			{
				cmbMeasureInterval.SelectedIndex = -1;
			}
			edtSaveFlashInterval.Value = _loggerSettings.SaveInterval;
			edtSendLoraInterval.Value = _loggerSettings.SendInterval;
		}

		private void RefreshSensorData(Int32 id)
		{
			// Each new DataSource rebuilds the generated columns, so DesignGrids must run after
			// every rebind.
			grdSensors.DataSource = _unitOfWork.Sensor.Find(p => p.IdLogger == id).ToList();
			DesignGrids();
		}

		private void RefreshParamData(int? id)
		{
			// A null id loads the parameters whose IdSensorSelected is null. This is what happens
			// when no sensor is selected.
			grdParams.DataSource = _unitOfWork.Parameter.Find(p => p.IdSensorSelected == id).ToList();
		}

		private void RefreshPolynomData(int? id)
		{
			grdPolynoms.DataSource = _unitOfWork.Polynom.Find(p => p.IdLogger == id).ToList();
		}


		private void grdSensors_SelectionChanged(object sender, EventArgs e)
		{
			// Stays null when no row is selected, so the parameter grid is reloaded for "no
			// sensor".
			Int32? id = null;
			if (grdSensors.SelectedCells.Count > 0)
			{
				int selectedrowindex = grdSensors.SelectedCells[0].RowIndex;
				DataGridViewRow selectedRow = grdSensors.Rows[selectedrowindex];
				id = Convert.ToInt32(selectedRow.Cells["Id"].Value);
			}
			RefreshParamData(id);
		}

		private void grdParams_DataSourceChanged(object sender, EventArgs e)
		{
			// Runs on every rebind of the parameter grid. It hides the generated columns and
			// leaves the designer's bound columns visible.
			grdParams.Columns["Id"].Visible = false;
			grdParams.Columns["IdSensorSelected"].Visible = false;
			grdParams.Columns["IdPolynom"].Visible = false;
			grdParams.Columns["StatFunc"].Visible = false;
			grdParams.Columns["Comment"].Visible = false;
			grdParams.Columns["Polynom"].Visible = false;
			grdParams.Columns["SensorSelected"].Visible = false;
			grdParams.Columns["Send"].Visible = false;
			grdParams.Columns["Description"].Visible = false;
		}

		private Int32 GetLoggerId()
		{
			Int32 idLogger;
			// With no selection, SelectedValue is null, TryParse fails and 0 is returned.
			if (!Int32.TryParse(cmbDataLogger.SelectedValue?.ToString(), out idLogger))
			{
				return 0;
			}
			return idLogger;
		}
		private void btnSensorInsert_Click(object sender, EventArgs e)
		{
			if (cmbDataLogger.SelectedIndex > -1)
			{
				EditSensor(null);
			}

		}

		private void btnSensorUpdate_Click(object sender, EventArgs e)
		{
			if (grdSensors.CurrentRow == null)
			{
				return;
			}
			// The grid's DoubleClick is wired here too, so double-clicking a sensor row opens the
			// same edit dialog.
			EditSensor((SensorSelected)grdSensors.CurrentRow.DataBoundItem);
		}

		private void EditSensor(SensorSelected sensor)
		{
			Int32 idLogger = 0;
			// A null sensor means insert, which needs a selected logger and fewer than the maximum
			// sensors. For example, a logger that already has 16 sensors is refused. Editing
			// refuses the rain sensor, which only btnRainSensor_Click creates and only delete
			// removes.
			if (sensor == null)
			{
				if (cmbDataLogger.SelectedIndex < 0)
				{
					MessageBox.Show(Resources.SelectLoggerAddSensor, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (!Int32.TryParse(cmbDataLogger.SelectedValue.ToString(), out idLogger))
				{
					return;
				}
				int count = _unitOfWork.Sensor.GetCount(idLogger);
				if (count >= _MAX_SENSOR_COUNT)
				{
					MessageBox.Show(string.Format(Resources.LoggerMaxSensorsInfo, _MAX_SENSOR_COUNT), Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			else
			{
				if (sensor.RainSensor == 1)
				{
					MessageBox.Show(Resources.RainSensorAddRemoveOnly, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			// EditParams carries either the sensor being edited or the logger id for a new one.
			// After OK, the grid reloads for that logger.
			using (var s = new SensorSelectedEdit(new EditParams(sensor, idLogger), _unitOfWork))
			{
				if (s.ShowDialog() == DialogResult.OK)
				{
					if (sensor != null)
					{
						RefreshSensorData(sensor.IdLogger);
					}
					else
					{
						RefreshSensorData(idLogger);
					}
				}
			}
		}

		private void cmbDataLogger_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A logger change reloads sensors, polynomials and the interval settings, in that
			// order.
			if (Int32.TryParse(cmbDataLogger.SelectedValue?.ToString(), out int id))
			{
				RefreshSensorData(id);
				RefreshPolynomData(id);
				RefreshLoggerSettings(id);
			}
		}

		private void btnParamInsert_Click(object sender, EventArgs e)
		{
			if (grdSensors.SelectedCells.Count > 0)
			{
				EditParam(null);
			}
		}

		private void btnParamEdit_Click(object sender, EventArgs e)
		{
			if (grdParams.CurrentRow == null)
			{
				return;
			}
			EditParam((ParamSelected)grdParams.CurrentRow.DataBoundItem);
		}

		private void EditParam(ParamSelected param)
		{
			int idSensor = 0;

			// The current sensor row is read first. It is used both for the rain-sensor check and
			// as context passed to the edit dialog.
			SensorSelected sensor = (SensorSelected)grdSensors.CurrentRow.DataBoundItem;
			if (param == null)
			{
				if (grdSensors.SelectedCells.Count < 1)
				{
					MessageBox.Show(Resources.SelectSensor, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (sensor.RainSensor == 1)
				{
					MessageBox.Show(Resources.RainSensorNoParams, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				idSensor = sensor.Id;
				int idLogger = GetLoggerId();
				// The count is taken with the selected logger's id. At 64 or more, no new
				// parameter can be added.
				if (_unitOfWork.Parameter.GetCount(idLogger) >= _MAX_PARAMETER_COUNT)
				{
					MessageBox.Show(string.Format(Resources.SensorMaxParams, _MAX_PARAMETER_COUNT), Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			// idSensor stays 0 when an existing parameter is edited. After OK, the grid reloads
			// for the parameter's own sensor.
			using (var s = new ParamSelectedEdit(new EditParams(param, idSensor, sensor), _unitOfWork))
			{
				if (s.ShowDialog() == DialogResult.OK)
				{
					if (param != null)
					{
						RefreshParamData(param.IdSensorSelected);
					}
					else
					{
						RefreshParamData(idSensor);
					}
				}
			}
		}

		private void btnLoggerInsert_Click(object sender, EventArgs e)
		{
			EditLogger(null);
		}

		private void btnLoggerEdit_Click(object sender, EventArgs e)
		{
			EditLogger((DataLogger)cmbDataLogger.SelectedItem);
		}

		private void EditLogger(DataLogger logger)
		{
			using (var dlg = new DataLoggerEdit(logger, _unitOfWork))
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					if (logger != null)
					{
						// After an edit the same index is kept. After an insert the old item count
						// is passed, so the new last entry gets selected.
						RefreshLoggers(cmbDataLogger.SelectedIndex);
					}
					else
					{
						RefreshLoggers(cmbDataLogger.Items.Count);
					}
				}
			}
		}

		private void btnGetLoggerData_Click(object sender, EventArgs e)
		{
			// Flow: check for a selected logger, ask for the CSV path, remove old output files,
			// store the logger id, download into the raw file, and on success offer the CSV
			// conversion.
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			if (cmbDataLogger.SelectedIndex < 0)
			{
				MessageBox.Show(Resources.SelectLoggerDataDownload, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				saveFileDialog.Dispose();
				return;
			}
			saveFileDialog.Filter = Resources.CsvFileFilter;
			saveFileDialog.Title = Resources.SelectFileDataDownload;

			if (saveFileDialog.ShowDialog() != DialogResult.OK || String.IsNullOrEmpty(saveFileDialog.FileName))
			{
				saveFileDialog.Dispose();
				return;
			}
			if (String.IsNullOrEmpty(saveFileDialog.FileName))
			{
				return;
			}
			_exportPath = saveFileDialog.FileName;
			saveFileDialog.Dispose();
			// The raw file sits next to the CSV with the extension changed. For example,
			// "export.csv" gives "export.data".
			_rawDataPath = Path.ChangeExtension(_exportPath, "data");
			// SaveDataToFile only appends, so any old file must go first. If a file cannot be
			// deleted, the download is abandoned.
			if (File.Exists(_exportPath))
			{
				try
				{
					File.Delete(_exportPath);
				}
				catch
				{
					MessageBox.Show(string.Format(Resources.FileDeleteError, _exportPath), Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			if (File.Exists(_rawDataPath))
			{
				try
				{
					File.Delete(_rawDataPath);
				}
				catch
				{
					MessageBox.Show(string.Format(Resources.TempFileDeleteError, _rawDataPath), Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			// Stored in _idLogger because ExportCsvData reads the logger's parameters with it
			// after the download.
			if (!Int32.TryParse(cmbDataLogger.SelectedValue.ToString(), out _idLogger))
			{
				return;
			}
			// GetLoggerFlashData re-enables the buttons when it finishes, according to whether USB
			// is still initialized.
			EnableButtons(false);
			DataDownloadResult state = GetLoggerFlashData();
			if (state == DataDownloadResult.Ok)
			{
				if (MessageBox.Show(Resources.DataDownloadedSuccesfuly + Environment.NewLine
					+ Resources.ConvertToCsvQuest,
					Resources.QuestionTitle,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
				{
					ExportCsvData();
				}
			}
			else
			if (state == DataDownloadResult.NoData)
			{
				MessageBox.Show(Resources.NoDataInLogger, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				MessageBox.Show(Resources.DataDownloadError, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Polls on the UI thread until the state leaves Start or InProgress. Command, Data, Crc and
		/// the segment numbers it reads are filled in by OnUsbData as USB events arrive.
		/// </summary>
		private DataDownloadResult GetLoggerFlashData()
		{
			DataDownloadResult result;

			Boolean nextDataQuest = true;
			Boolean againQuest = false;
			bool noData = false;
			int errors = 0;
			DateTime lastReply = DateTime.Now;
			// Order matters: prepare the download, clear all reply info, set State to Start, and
			// only then send the request for all data.
			_usbCommands.InitDataDownload();
			_usbDataInfo.ClearDataInfo(true);
			_usbDataInfo.State = UsbState.Start;
			_usbCommands.GetLoggerDataAll();

			while ((_usbDataInfo.State == UsbState.Start) || (_usbDataInfo.State == UsbState.InProgress))
			{
				// A logger that stops answering, or is unplugged, ends the download with Error; while
				// it is silent, the loop pauses instead of taking the whole CPU.
				double silence = DateTime.Now.Subtract(lastReply).TotalMilliseconds;
				if (silence > _DATA_REPLY_TIMEOUT)
				{
					_usbDataInfo.State = UsbState.Error;
					break;
				}
				if (silence > _DATA_REPLY_PAUSE)
				{
					System.Threading.Thread.Sleep(_DATA_REPLY_PAUSE);
				}
				switch (_usbDataInfo.State)
				{
					case UsbState.Start:
						// The 'S' reply gives the segment count. A count below 1 ends the loop
						// with no data. Otherwise the progress bar gets that count as its maximum,
						// and the loop moves on to requesting segments.
						if (_usbDataInfo.Command == Convert.ToByte('S'))
						{
							lastReply = DateTime.Now;
							if (_usbDataInfo.DataSegmentMax < 1)
							{
								_usbDataInfo.State = UsbState.None;
								noData = true;
								break;
							}
							SetProgressMax(_usbDataInfo.DataSegmentMax);
							SetProgressVisibility(true);
							SetProgressValue(1);
							SetActionInfoVisibility(true);
							SetActionInfoText(Resources.DownloadDataInfo);
							// The loop holds the UI thread, so DoEvents lets the status bar
							// repaint and input get processed.
							System.Windows.Forms.Application.DoEvents();
							_usbDataInfo.State = UsbState.InProgress;
							_usbDataInfo.ClearDataInfo(false);
						}
						break;

					case UsbState.InProgress:
						// Each flag sends one request and is cleared at once. nextDataQuest is set
						// again only after a segment has been saved, and againQuest only after a
						// failed check, so each reply leads to at most one new request.
						if (nextDataQuest)
						{
							_usbCommands.GetLoggerDataNext();
							nextDataQuest = false;
						}
						else if (againQuest)
						{
							_usbCommands.GetLoggerDataAgain();
							againQuest = false;
						}
						//Otestuj data, zda jsou spravne
						if (_usbDataInfo.Command == Convert.ToByte('Q'))
						{
							lastReply = DateTime.Now;
							SetProgressValue(_usbDataInfo.DataSegment);
							SetActionInfoText(Resources.DownloadDataInProgress);
							Application.DoEvents();
							// A segment that passes the check is appended to the raw file, and its
							// number is stored. When DataSegmentCount reaches DataSegmentMax, for
							// example after the third good segment of 3, the state becomes
							// Completed and the logger is told. A failed file write ends the
							// download with Error.
							if (_usbDataInfo.TestCrcAndIntegrity(_usbDataInfo))
							{
								if (SaveDataToFile(_usbDataInfo.Data, _usbDataInfo.DataLength))
								{
									nextDataQuest = true;
									_usbDataInfo.LastDataSegment = _usbDataInfo.DataSegment;

									_usbDataInfo.DataSegmentCount++;
									if (_usbDataInfo.DataSegmentCount == _usbDataInfo.DataSegmentMax)
									{
										_usbDataInfo.State = UsbState.Completed;
										_usbCommands.SendLoggerDataCompleted();
									}
								}
								else
								{
									_usbDataInfo.State = UsbState.Error;
								}
							}
							else
							{
								//Zkusim stahnout znovu
								againQuest = true;
								errors++;
							}
							// Runs after each handled 'Q' reply, before the next request goes out.
							_usbDataInfo.ClearDataInfo(false);
						}

						// After more than three failed checks the logger is sent the error
						// command and the download ends with Error.
						if (errors > UsbCommands._MAX_USB_DATA_ERRORS)
						{
							_usbCommands.SendLoggerDataError();
							_usbDataInfo.State = UsbState.Error;
						}
						break;
					case UsbState.Completed:
						break;
				}
			}
			// This cleanup runs after every ending, whatever the result: LoggerState goes back to
			// None, the progress display is hidden, the buttons follow the USB state and the
			// download is torn down.
			_usbCommands.LoggerState = LoggerState.None;
			SetActionInfoText(String.Empty);
			SetProgressVisibility(false);
			SetActionInfoVisibility(false);

			EnableButtons(_usbCommands.UsbInitialized);
			_usbCommands.DeinitDataDownload();
			// Completed gives Ok. An 'S' reply with no segments gives NoData. A timeout, a file
			// error or too many failed checks gives Error.
			if (_usbDataInfo.State == UsbState.Completed)
			{
				result = DataDownloadResult.Ok;
			}
			else if (noData)
			{
				result = DataDownloadResult.NoData;
			}
			else
			{
				result = DataDownloadResult.Error;
			}
			return result;
		}


		/// <summary>
		/// Appends the chunk as uppercase hex with no separators. Example: bytes 0x0A, 0xFF are
		/// written as "0AFF". A file error gives false.
		/// </summary>
		private bool SaveDataToFile(byte[] data, int dataCount)
		{
			string hex = BitConverter.ToString(data).Replace("-", "");
			try
			{
				File.AppendAllText(_rawDataPath, hex);
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return false;
			}
			return true;
		}

		private void btnSendSettings_Click(object sender, EventArgs e)
		{
			SendDataToLogger();
		}

		private void SendDataToLogger()
		{


			// One project object is shared by SendPolynoms, SendSensors and the rain-sensor step,
			// which looks up a polynomial position in it.
			ProjectEntToDto project = new ProjectEntToDto();

			// The intervals are checked before any question or device command, so a bad interval
			// changes nothing on the logger.
			if (!TestIntervals(out int measTimeInterval))
			{
				return;
			}
			if (MessageBox.Show(Resources.SetLoggerWithSelectedParams + Environment.NewLine + Resources.LoggerAllSettingsDeletedInfoSetNewParams, Resources.QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				if (cmbDataLogger.SelectedIndex < 0 || !Int32.TryParse(cmbDataLogger.SelectedValue.ToString(), out int idLogger))
				{
					MessageBox.Show(Resources.LoggerSelectForParams, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				var rainSensor = _unitOfWork.Sensor.GetRainSensor(idLogger);

				// A rain sensor must have a first parameter with a polynomial; IdPolynom 0 counts
				// as none. Otherwise nothing is sent.
				if (rainSensor != null && rainSensor.RainSensor == 1)
				{
					var par = rainSensor.ParamSelected.FirstOrDefault();
					if (par == null || par.IdPolynom == 0)
					{
						MessageBox.Show(Resources.RainSensorSetPolynom, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}
				StateInfo stateInfo;
				String message;
				// The logger's parameters are cleared first. A failed send and a bad response give
				// different warnings, and both stop before anything new is sent.
				stateInfo = _usbCommands.ClearParamsAll();
				if (stateInfo == StateInfo.Ok)
				{
					stateInfo = _usbCommands.ResponseInfo(out message);
					if (stateInfo != StateInfo.Ok)
					{
						MessageBox.Show(Resources.LoggerClearParamsError, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}
				else
				{
					MessageBox.Show(Resources.LoggerSetParamsError, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}


				// Polynomials go before sensors. SendSensors then fills project.Polynomy with the
				// same polynomials, ordered by Id.
				stateInfo = SendPolynoms(project, idLogger);
				if (stateInfo != StateInfo.Ok)
				{
					MessageBox.Show(Resources.PolynomsSetError, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				stateInfo = SendSensors(project, idLogger);
				if (stateInfo != StateInfo.Ok)
				{
					MessageBox.Show(Resources.SensorsSetError, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				Boolean withRainSensor;
				// Stays -1 when there is no rain sensor or it has no parameter. Otherwise it is
				// the position of the parameter's polynomial, looked up in project after
				// SendSensors filled it.
				int polynomOrder = -1;
				if (rainSensor != null)
				{
					withRainSensor = rainSensor.RainSensor == 1;
					var par = rainSensor.ParamSelected.FirstOrDefault();
					if (par != null)
					{
						polynomOrder = project.GetPolynomOrderIndexById(par.IdPolynom);
					}
				}
				else
				{
					withRainSensor = false;
					polynomOrder = -1;
				}

				// A failure here is only warned about. The success message and SendIntervals
				// without its own message still follow, and SendIntervals then stores the
				// intervals.
				stateInfo = _usbCommands.RainSensorSet(withRainSensor, polynomOrder);
				if (stateInfo != StateInfo.Ok)
				{
					MessageBox.Show(Resources.RainSensorSetError, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				MessageBox.Show(Resources.OperationSuccessfull, Resources.InfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				SendIntervals(measTimeInterval, false);
			}
		}

		private StateInfo SendPolynoms(ProjectEntToDto project, int idLogger)
		{

			// Ordered by Id, the same order SendSensors loads into project.Polynomy.
			IOrderedEnumerable<Polynom> polynoms = _unitOfWork.Polynom.GetAll().Where(p => p.IdLogger == idLogger).OrderBy(p => p.Id);

			List<PolynomDto> polynomList = new List<PolynomDto>();

			foreach (var polynom in polynoms)
			{
				polynomList.Add(project.GetPolynomDto(polynom));
			}
			StateInfo stateInfo = _usbCommands.PolynomAddAll(polynomList);
			return stateInfo;
		}

		private StateInfo SendSensors(ProjectEntToDto project, int idLogger)
		{
			project.Polynomy = _unitOfWork.Polynom.GetAll().Where(p => p.IdLogger == idLogger).OrderBy(p => p.Id).ToList();

			// Only active sensors are sent, and the rain sensor never is; its setup goes through
			// RainSensorSet.
			var sensors = _unitOfWork.Sensor.GetAll().Where(p => p.IdLogger == idLogger && p.Active && p.RainSensor != 1);

			List<SensorDto> sensorList = new List<SensorDto>();

			foreach (var sensor in sensors)
			{
				sensorList.Add(project.GetSensorDto(sensor));
			}
			StateInfo stateInfo = _usbCommands.SensorAddAll(sensorList);
			return stateInfo;

		}

		private void btnResetSettings_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(Resources.ResetLoggerQuest + Environment.NewLine + Resources.LoggerAllSettingsDeletedInfo, Resources.QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// After confirmation the logger's parameters are cleared, and the logger's reply
				// text is shown.
				var stateInfo = _usbCommands.ClearParamsAll();
				if (stateInfo == StateInfo.Ok)
				{
					ResponseInfoWithMessageBox();
				}
				else
				{
					MessageBox.Show(Resources.LoggerSetParamsError, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void btnClearFlashData_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(Resources.FlashClearQuest, Resources.QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				var stateInfo = _usbCommands.ClearFlashDataAll();
				if (stateInfo == StateInfo.Ok)
				{
					ResponseInfoWithMessageBox();
				}
				else
				{
					MessageBox.Show(Resources.FlashDataClearError, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void btnSetTime_Click(object sender, EventArgs e)
		{

			// Runs without confirmation. The logger's reply text is shown when the command went
			// out.
			var stateInfo = _usbCommands.SetTime();
			if (stateInfo == StateInfo.Ok)
			{
				ResponseInfoWithMessageBox();
			}
			else
			{
				MessageBox.Show(Resources.LoggerSetParamsError, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnGetSensorAddress_Click(object sender, EventArgs e)
		{
			// The info panel is hidden first and shown again only when a letter or digit comes
			// back.
			pnlAddressInfo.Visible = false;

			char addr = GetSensorAddress(false);
			if (Char.IsLetterOrDigit(addr))
			{
				labAddressInfo.Text = string.Format(Resources.AddressInfo, addr);
				pnlAddressInfo.Visible = true;
			}
		}

		private Char GetSensorAddress(Boolean silent)
		{
			var stateInfo = _usbCommands.SendAddressQuery();
			if (stateInfo == StateInfo.Ok)
			{
				// Waits 500 ms for the reply, then reads it with ReadData(20, 2) and parses it.
				_usbCommands.Wait(500);
				byte[] response = _usbCommands.ReadData(20, 2);
				Logger.Usb.Utils.Utils.GetDataInfoStruct iStruct = default;
				if (_usbCommands.ParseResponseData(response, out iStruct) && iStruct.Data != null && iStruct.Data.Length > 0)
				{
					// The first data byte is the address. Only a letter or digit is accepted;
					// every failure path returns '\0', which callers reject with the same
					// IsLetterOrDigit test.
					Char addr = Convert.ToChar(iStruct.Data[0]);
					if (Char.IsLetterOrDigit(addr))
					{
						return addr;
					}

					if (!silent)
					{
						MessageBox.Show(Resources.LoggerInvalidResponse + Environment.NewLine + Resources.LoggerOnlyOneForSensorAddress, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else
				{
					if (!silent)
					{
						MessageBox.Show(Resources.LoggerInvalidResponse + Environment.NewLine + Resources.LoggerOnlyOneForSensorAddress, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
			}
			else
			{
				if (!silent)
				{
					MessageBox.Show(Resources.LoggerSetParamsError + Environment.NewLine + Resources.LoggerOnlyOneForSensorAddress, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			return '\0';
		}

		private void btnSetSensorAddress_Click(object sender, EventArgs e)
		{
			// Wired to CheckedChanged, so it runs on both check and uncheck. Refresh paints the
			// panel before the query blocks the UI thread.
			pnlChangeSensorAddress.Visible = btnSetSensorAddress.Checked;
			pnlChangeSensorAddress.Refresh();
			if (btnSetSensorAddress.Checked)
			{
				// Silent, so a failed query just leaves the current-address box empty and shows no
				// dialog.
				char addr = GetSensorAddress(true);
				if (Char.IsLetterOrDigit(addr))
				{
					edtActualAddress.Text = addr.ToString();
				}
			}
			else
			{
				edtActualAddress.Text = String.Empty;
				edtNewAddress.Text = String.Empty;
			}
		}


		private void btnSetIntervals_Click(object sender, EventArgs e)
		{
			if (TestIntervals(out int measTimeInterval))
			{
				SendIntervals(measTimeInterval);
			}
		}

		private void SendIntervals(int measTimeInterval, Boolean infoMessage = true)
		{
			// Convert.ToUInt16 throws OverflowException for a negative value or one above 65535.
			var stateInfo = _usbCommands.SendIntervals(Convert.ToUInt16(measTimeInterval), Convert.ToUInt16(edtSaveFlashInterval.Value), Convert.ToUInt16(edtSendLoraInterval.Value));
			if (stateInfo == StateInfo.Ok)
			{
				if (infoMessage)
				{
					MessageBox.Show(Resources.IntervalsSetSuccesfully, Resources.InfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				// The intervals are stored only after the logger has accepted them.
				SaveIntervals(measTimeInterval);
			}
			else
			{
				MessageBox.Show(Resources.IntervalsSetError, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}



		private void SaveIntervals(int measTimeInterval)
		{
			// Changes the tracked settings entity. If the commit fails, an error is shown, but the
			// new values stay on the entity in memory.
			_loggerSettings.MeasInterval = measTimeInterval;
			_loggerSettings.SaveInterval = Convert.ToInt32(edtSaveFlashInterval.Value);
			_loggerSettings.SendInterval = Convert.ToInt32(edtSendLoraInterval.Value);
			try
			{
				_unitOfWork.Commit();
			}
			catch
			{
				MessageBox.Show(Resources.ErrorData, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private Boolean TestIntervals(out int measTimeInterval)
		{
			measTimeInterval = -1;
			try
			{
				// Any exception from the lookup, for example text it cannot map, is reported as a
				// bad interval.
				measTimeInterval = Logger.Win.Const.TimeIntervals.GetMinutesByTextInterval(cmbMeasureInterval.Text);
			}
			catch
			{
				MessageBox.Show(Resources.IntervalErrorValue, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// Measurement and save intervals must both be at least 1. The send interval may be 0,
			// which IntervalDesign shows as "not sent".
			if ((measTimeInterval < 1) || (edtSaveFlashInterval.Value < 1))
			{
				MessageBox.Show(Resources.IntervalMeasAndFlashRequired, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			return true;
		}
		private void ResponseInfoWithMessageBox()
		{
			String message;
			// Shows the message text that ResponseInfo returns.
			StateInfo stateInfo = _usbCommands.ResponseInfo(out message);
			MessageBox.Show(message, Resources.InfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void Interval_ValueChanged(object sender, EventArgs e)
		{
			IntervalDesign();
		}

		private void IntervalDesign()
		{
			// A send interval below 1 switches the label to the not-send text.
			if (edtSendLoraInterval.Value < 1)
			{
				labSendLoraIntervalEdit.Text = Resources.IntervalSendDataNotSend;
			}
			else
			{
				labSendLoraIntervalEdit.Text = Resources.IntervalSendData;
			}
			if (edtSaveFlashInterval.Value > 0 && !String.IsNullOrEmpty(cmbMeasureInterval.Text))
			{
				try
				{
					int interval = Logger.Win.Const.TimeIntervals.GetMinutesByTextInterval(cmbMeasureInterval.Text);
					// Intervals of an hour or more are turned into whole hours, and the unit comes
					// from whether the combo text contains "min". For example, a lookup of 120
					// gives 2, and a save interval of 3 shows 6 with the hours unit.
					if (interval > 59)
					{
						interval = interval / 60;
					}
					UInt16 st = Convert.ToUInt16(edtSaveFlashInterval.Value);
					int savePeriod = st * interval;
					labSaveFlashInterval.Text = savePeriod.ToString() + (cmbMeasureInterval.Text.Contains("min") ? Resources.Minutes : Resources.Hours);
					labSaveFlashInterval.Visible = true;
				}
				catch
				{
					labSaveFlashInterval.Visible = false;
				}
			}
			else
			{
				labSaveFlashInterval.Visible = false;
			}


			if (!String.IsNullOrEmpty(cmbMeasureInterval.Text) && edtSaveFlashInterval.Value > 0 && edtSendLoraInterval.Value > 0)
			{
				try
				{
					int interval = Logger.Win.Const.TimeIntervals.GetMinutesByTextInterval(cmbMeasureInterval.Text);
					if (interval > 59)
					{
						interval = interval / 60;
					}
					UInt16 st = Convert.ToUInt16(edtSaveFlashInterval.Value);
					UInt16 dt = Convert.ToUInt16(edtSendLoraInterval.Value);
					// The send period multiplies all three values. For example, with the interval
					// reduced to 2, save 3 and send 4, the label shows 24.
					labSendLoraInterval.Text = (dt * st * interval).ToString() + (cmbMeasureInterval.Text.Contains("min") ? Resources.Minutes : Resources.Hours);
					labSendLoraInterval.Visible = true;
				}
				catch
				{
					labSendLoraInterval.Visible = false;
				}
			}
			else
			{
				labSendLoraInterval.Visible = false;
			}

		}


		private void edtInterval_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only '0' to '9' (codes 48 to 57) pass. Any other typed character, control characters
			// included, is marked handled and dropped.
			if (e.KeyChar < 48 || e.KeyChar > 57)
			{
				e.Handled = true;
			}
		}

		private void btnLoggerDelete_Click(object sender, EventArgs e)
		{
			if (cmbDataLogger.SelectedIndex > -1 && MessageBox.Show(Resources.LoggerDeleteQuest, Resources.QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// The entity is loaded again by id before removal. A commit failure is reported as
				// data still existing, and on success the combo reloads and selects the first
				// logger.
				DataLogger entity = (DataLogger)cmbDataLogger.SelectedItem;
				DataLogger logger = _unitOfWork.DataLogger.GetById(entity.Id);
				try
				{
					_unitOfWork.DataLogger.Remove(logger);
					_unitOfWork.Commit();
					RefreshLoggers(0);
				}
				catch
				{
					MessageBox.Show(Resources.LoggerDeleteError + Environment.NewLine + Resources.LoggerDataExists, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void grdParams_SelectionChanged(object sender, EventArgs e)
		{

		}

		private void grdPolynoms_DataSourceChanged(object sender, EventArgs e)
		{
			// Hides the columns generated from the polynomial entity. btnPolynomDelete_Click still
			// reads Id and IdLogger from the hidden cells.
			grdPolynoms.Columns["Id"].Visible = false;
			grdPolynoms.Columns["A0"].Visible = false;
			grdPolynoms.Columns["A1"].Visible = false;
			grdPolynoms.Columns["A2"].Visible = false;
			grdPolynoms.Columns["A3"].Visible = false;
			grdPolynoms.Columns["Id"].Visible = false;
			grdPolynoms.Columns["IdLogger"].Visible = false;
			grdPolynoms.Columns["Description"].Visible = false;
			grdPolynoms.Columns["Order"].Visible = false;
			grdPolynoms.Columns["Active"].Visible = false;
		}

		private void btnSensorDelete_Click(object sender, EventArgs e)
		{
			if (grdSensors.SelectedCells.Count > 0)
			{
				if (MessageBox.Show(Resources.SensorDeleteQuest, Resources.QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					int id = 0;
					int idLogger = 0;
					int selectedrowindex = grdSensors.SelectedCells[0].RowIndex;
					DataGridViewRow selectedRow = grdSensors.Rows[selectedrowindex];
					// Id and IdLogger come from hidden cells of the selected row. The sensor is
					// loaded again through the unit of work before removal.
					id = Convert.ToInt32(selectedRow.Cells["Id"].Value);
					idLogger = Convert.ToInt32(selectedRow.Cells["IdLogger"].Value);
					SensorSelected sensor = _unitOfWork.Sensor.GetById(id);
					try
					{
						_unitOfWork.Sensor.Remove(sensor);
						_unitOfWork.Commit();
						RefreshSensorData(idLogger);
					}
					catch
					{
						MessageBox.Show(Resources.SensorDeleteError + Environment.NewLine + Resources.SensorDataExists, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		private void btnParamDelete_Click(object sender, EventArgs e)
		{
			if (grdParams.SelectedCells.Count > 0)
			{
				SensorSelected sensor = (SensorSelected)grdSensors.CurrentRow.DataBoundItem;
				// Parameters of the rain sensor cannot be deleted. The check uses the current row
				// of the sensor grid.
				if (sensor.RainSensor == 1)
				{
					MessageBox.Show(Resources.RainSensorParamDeleteError, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else if (MessageBox.Show(Resources.ParamDeleteQuest, Resources.QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					int id = 0;
					int idSensor = 0;
					int selectedrowindex = grdParams.SelectedCells[0].RowIndex;
					DataGridViewRow selectedRow = grdParams.Rows[selectedrowindex];
					id = Convert.ToInt32(selectedRow.Cells["Id"].Value);
					idSensor = Convert.ToInt32(selectedRow.Cells["IdSensorSelected"].Value);
					ParamSelected param = _unitOfWork.Parameter.GetById(id);
					try
					{
						_unitOfWork.Parameter.Remove(param);
						_unitOfWork.Commit();
						RefreshParamData(idSensor);
					}
					catch
					{
						MessageBox.Show(Resources.ParamDeleteError + Environment.NewLine + Resources.ParamDataExists, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		private void btnPolynomInsert_Click(object sender, EventArgs e)
		{
			if (cmbDataLogger.SelectedIndex > -1)
			{
				EditPolynom(null);
			}
		}

		private void btnPolynomEdit_Click(object sender, EventArgs e)
		{
			if (grdPolynoms.CurrentRow == null)
			{
				return;
			}
			EditPolynom((Polynom)grdPolynoms.CurrentRow.DataBoundItem);
		}

		private void EditPolynom(Polynom polynom)
		{
			Int32 idLogger = 0;
			if (polynom == null)
			{
				if (cmbDataLogger.SelectedIndex < 0)
				{
					MessageBox.Show(Resources.SelectLoggerAddpolynom, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				if (!Int32.TryParse(cmbDataLogger.SelectedValue.ToString(), out idLogger))
				{
					return;
				}

				// At 16 polynomials for the logger, insertion is refused before the dialog opens.
				int count = _unitOfWork.Polynom.GetCount(idLogger);
				if (count >= _MAX_POLYNOM_COUNT)
				{
					MessageBox.Show(string.Format(Resources.LoggerMaxpolynoms, _MAX_POLYNOM_COUNT), Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			using (var p = new PolynomEdit(new EditParams(polynom, idLogger), _unitOfWork))
			{
				if (p.ShowDialog() == DialogResult.OK)
				{
					if (polynom != null)
					{
						RefreshPolynomData(polynom.IdLogger);
					}
					else
					{
						RefreshPolynomData(idLogger);
					}
				}
			}
		}

		private void btnPolynomDelete_Click(object sender, EventArgs e)
		{
			if (grdPolynoms.SelectedCells.Count > 0)
			{
				if (MessageBox.Show(Resources.PolynomDeleteQuest, Resources.QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					int id = 0;
					int idLogger = 0;
					int selectedrowindex = grdPolynoms.SelectedCells[0].RowIndex;
					DataGridViewRow selectedRow = grdPolynoms.Rows[selectedrowindex];
					id = Convert.ToInt32(selectedRow.Cells["Id"].Value);
					idLogger = Convert.ToInt32(selectedRow.Cells["IdLogger"].Value);
					Polynom polynom = _unitOfWork.Polynom.GetById(id);
					// A polynomial that any parameter uses is refused before anything is removed.
					if (_unitOfWork.Parameter.PolynomUsed(id))
					{
						MessageBox.Show(Resources.PolynomUsedDeleteError, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					try
					{
						_unitOfWork.Polynom.Remove(polynom);
						_unitOfWork.Commit();
						RefreshPolynomData(idLogger);
					}
					catch
					{
						MessageBox.Show(Resources.PolynomDeleteError + Environment.NewLine + Resources.PolynomDataExists, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		private void btnPolynoms_Click(object sender, EventArgs e)
		{
			ShowHidePolynoms(!pnlPolynoms.Visible);
		}

		private void ShowHidePolynoms(Boolean visible)
		{
			// Every call changes Width by the panel width. It must run only when the visibility
			// really changes, as btnPolynoms_Click does by toggling.
			pnlPolynoms.Visible = visible;
			if (pnlPolynoms.Visible)
			{
				Width = Width + pnlPolynoms.Size.Width;
			}
			else
			{
				Width = Width - pnlPolynoms.Size.Width;
			}
		}

		private void btnChangeSensorAddress_Click(object sender, EventArgs e)
		{
			// Both missing fields are collected and shown together in one warning.
			List<string> errors = new List<string>();
			if (String.IsNullOrEmpty(edtActualAddress.Text))
			{
				errors.Add(Resources.EnterActualSensorAddress);
			}
			if (String.IsNullOrEmpty(edtNewAddress.Text))
			{
				errors.Add(Resources.EnterNewSensorAddress);
			}
			if (errors.Count() > 0)
			{
				MessageBox.Show(String.Join(Environment.NewLine, errors), Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else if (MessageBox.Show(Resources.MakeSureSensorAddressChangeAvailable + Environment.NewLine + Resources.ChangeAddressQuest, Resources.QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// Only the first character of each box is sent. TextAddress_KeyPress limits the
				// boxes to letters and digits.
				var stateInfo = _usbCommands.SendChangeAddressCommand(edtActualAddress.Text[0], edtNewAddress.Text[0]);
				byte[] response;
				Logger.Usb.Utils.Utils.GetDataInfoStruct iStruct = default;
				if (stateInfo == StateInfo.Ok)
				{
					_usbCommands.Wait(500);
					response = _usbCommands.ReadData(20, 2);
					// The result of ParseResponseData is not used here. Success depends only on
					// the first data byte being a letter or digit.
					_usbCommands.ParseResponseData(response, out iStruct);
					if (iStruct.Data != null && iStruct.Data.Length > 0)
					{
						Char addr = Convert.ToChar(iStruct.Data[0]);
						if (Char.IsLetterOrDigit(addr))
						{
							MessageBox.Show(Resources.AddressChanged, Resources.InfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						else
						{
							MessageBox.Show(Resources.LoggerInvalidResponse, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
					else
					{
						MessageBox.Show(Resources.LoggerInvalidResponse, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

				}
				else
				{
					MessageBox.Show(Resources.LoggerSetParamsError, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void TextAddress_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != 8) // 8 = Backspace means delete previous char
			{
				// Each typed character is tested on its own. Anything outside a-z, A-Z and 0-9 is
				// marked handled and dropped.
				e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "^[a-zA-Z0-9]+$");
			}
		}

		private void ExportCsvData()
		{
			int bytes = 0;
			List<string> headers;
			// Whether a rain sensor exists decides if its bytes are added to each record.
			Boolean rainSensor = _unitOfWork.Sensor.RainSensorExists(_idLogger);

			var fileInfo = new FileInfo(_rawDataPath);
			// An empty raw file means there is nothing to convert, so no CSV is written.
			if (fileInfo.Length == 0)
			{
				MessageBox.Show(Resources.LoggerDataDownloadErrorNoCsv, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The record size and the column headers both come from the logger's active
			// parameters.
			bytes = GetBytesNumberOfValuesAndHeaders(_idLogger, rainSensor, out headers);
			sblDataInfo.Text = Resources.ExportDataCsv;
			try
			{
				ConvertDataToCsv convertFile = new ConvertDataToCsv(_exportPath, bytes, rainSensor, headers);

				// Errors from the conversion are logged and reported. The finally block always
				// clears the status text.
				try
				{
					convertFile.Convert();
					sblDataInfo.Text = String.Empty;
					if (!File.Exists(_exportPath))
					{
						MessageBox.Show(string.Format(Resources.FileNotCreated, _exportPath), Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					if (MessageBox.Show(string.Format(Resources.FileOpenQuest, _exportPath), Resources.QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Process.Start with a file path opens the CSV in the program registered
						// for it.
						System.Diagnostics.Process.Start(_exportPath);
					}
				}
				catch (Exception ex)
				{
					log.Error(ex);
					MessageBox.Show(string.Format(Resources.FileNotCreated, _exportPath), Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			finally
			{
				sblDataInfo.Text = String.Empty;
			}
		}


		private void btnClearAddressInfo_Click(object sender, EventArgs e)
		{
			labAddressInfo.Text = String.Empty;
			pnlAddressInfo.Visible = false;
		}

		private int GetBytesNumberOfValuesAndHeaders(int idLogger, Boolean rainSensor, out List<String> headers)
		{
			int bytes = 0;
			// Takes active parameters of active, non-rain sensors of this logger, ordered by
			// sensor id and then parameter id. That order decides the header order.
			List<ParamSelected> pars = _unitOfWork.Parameter.Find(p => p.SensorSelected.IdLogger == idLogger && p.SensorSelected.Active == true && p.SensorSelected.RainSensor != 1 && p.Active == 1).OrderBy(p => p.IdSensorSelected).ThenBy(p => p.Id).ToList();
			List<String> names = new List<string>();
			foreach (ParamSelected param in pars)
			{
				// StatFuncInfo is summed as the value count. StatFunc bits 1, 2, 4 and 8 add AVG,
				// MIN, MAX and STD headers, in that order for each parameter.
				bytes += param.StatFuncInfo;
				if ((param.StatFunc & 1) > 0)
				{
					names.Add(param.Description + " AVG");
				}
				if ((param.StatFunc & 2) > 0)
				{
					names.Add(param.Description + " MIN");
				}
				if ((param.StatFunc & 4) > 0)
				{
					names.Add(param.Description + " MAX");
				}
				if ((param.StatFunc & 8) > 0)
				{
					names.Add(param.Description + " STD");
				}
			}

			// Each value takes 4 bytes. For example, StatFuncInfo 2 and 1 give 12 bytes; a rain
			// sensor adds 4 (16) and the time adds 6, so each record is 22 bytes.
			bytes *= 4;
			headers = names;
			if (rainSensor)
			{
				bytes += _RAIN_BYTES_COUNT;
			}

			bytes += _TIME_BYTES_COUNT;


			return bytes;
		}

		private void btnRainSensor_Click(object sender, EventArgs e)
		{
			// The id is read before the selection check; with no logger it is 0 and the warning
			// follows.
			int idLogger = GetLoggerId();
			if (cmbDataLogger.SelectedIndex < 0)
			{
				MessageBox.Show(Resources.SelectLoggerAddSensor, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (_unitOfWork.Sensor.RainSensorExists(idLogger))
			{
				MessageBox.Show(Resources.RainSensorExists, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			else
			{
				// The rain sensor is marked with RainSensor = 1, Ident 999 and a one-space
				// Address. The other handlers test RainSensor == 1 to treat it apart.
				SensorSelected sensor = new SensorSelected()
				{
					IdLogger = idLogger,
					RainSensor = 1,
					Description = Resources.RainSensorDescription,
					Ident = 999,
					Address = " ",
					Active = true
				};
				ParamSelected param = new ParamSelected()
				{
					Active = 1,
					SensorSelected = sensor,
					Description = Resources.RainSensorParamDescription
				};
				// The sensor and its one parameter are both added before a single Commit saves
				// them.
				_unitOfWork.Sensor.Add(sensor);
				_unitOfWork.Parameter.Add(param);
				try
				{
					_unitOfWork.Commit();

					RefreshSensorData(idLogger);
				}
				catch
				{
					MessageBox.Show(Resources.RainSensorAddError, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void btnFwUpdate_Click(object sender, EventArgs e)
		{
			using (var fw = new FwUpdateDlg())
			{
				if (fw.ShowDialog() == DialogResult.OK)
				{
					if (MessageBox.Show(Resources.UpdateFirmwareQuest, Resources.QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// The file is set before InitUpdate. If USB or the update is not
						// initialized, nothing further happens and no message is shown.
						_usbCommands.UpdateFwFile = fw.UpdateFile;
						// Maximum is reset here; the real chunk count is set when the Start
						// event arrives.
						sbpProgress.Maximum = 0;
						_usbCommands.InitUpdate();
						if (_usbCommands.UsbInitialized && _usbCommands.UpdateInitialized)
						{
							// Buttons stay disabled until OnUsbData sees Completed or Error.
							EnableButtons(false);
							// LoggerState must be FwUpdate before the update starts, so incoming
							// USB events are routed to the firmware branch of OnUsbData.
							_usbCommands.LoggerState = LoggerState.FwUpdate;
							_usbCommands.FwUpdate();

							// Runs after FwUpdate, so the replies feed the FwUpdate branch of
							// OnUsbData.
							_usbCommands.RunTaskReceive();
						}
					}
				}
			}
		}

		private void grdSensors_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		}

		private void btnInfoSettings_Click(object sender, EventArgs e)
		{
			byte[] response;
			byte[] firmwareVer = null;
			int value;
			double voltage;
			int battery;
			Logger.Usb.Utils.Utils.GetDataInfoStruct iStruct = default;

			// The battery value comes from bytes 0 and 1, big-endian. For example, a raw value of
			// 55535 gives (65535 - 55535) * 0.17 = 1700, capped at 10400, so the percentage is
			// floor(100 - 1700 / 10400 * 100) = 83.
			int maxBattmAmp = 10400;
			var stateInfo = _usbCommands.SendSettingsQuery();
			if (stateInfo == StateInfo.Ok)
			{
				_usbCommands.Wait(500);
				response = _usbCommands.ReadData(20, 2);
				if (_usbCommands.ParseResponseData(response, out iStruct))
				{
					if (iStruct.Data != null && iStruct.Data.Length > 0)
					{
						value = iStruct.Data[0] << 8;
						value |= iStruct.Data[1];

						double amp = (65535 - value) * 0.17;
						if (amp > maxBattmAmp)
						{
							amp = maxBattmAmp;
						}
						battery = (int)Math.Floor(100.0 - amp / maxBattmAmp * 100);
						value = iStruct.Data[2] << 8;
						value |= iStruct.Data[3];
						if (iStruct.Data.Length > 4)
						{
							// Bytes from index 4 onward, if any, are copied out as the firmware
							// version text.
							firmwareVer = new byte[iStruct.Data.Length - 4];
							Array.Copy(iStruct.Data, 4, firmwareVer, 0, firmwareVer.Length);
						}
						// Bytes 2 and 3 give the voltage. For example, 32768 gives 23.6 * 32768 /
						// 65535, about 11.80, shown with two decimals and " V".
						voltage = 23.6 * value / 65535;
						labBattery.Text = string.Format("{0} mAh ({1}%)", amp, battery);
						labVolt.Text = voltage.ToString("N2") + " V";
						if (firmwareVer != null)
						{
							// The version bytes are decoded with Encoding.Default.
							labVerze.Text = Encoding.Default.GetString(firmwareVer);
						}
					}
					else
					{
						MessageBox.Show(Resources.LoggerInvalidResponse, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else
				{
					MessageBox.Show(Resources.LoggerInvalidResponse, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				MessageBox.Show(Resources.LoggerSetParamsError, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btnApiSendData_Click(object sender, EventArgs e)
		{
			if (cmbDataLogger.SelectedIndex < 0)
			{
				MessageBox.Show(Resources.SelectLoggerForSendSettings, Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			try
			{
				if (MessageBox.Show(Resources.IntervalSetQuest, Resources.QuestionTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// The button stays disabled while the request runs. The finally block
					// re-enables it on every exit, including the early ones.
					btnApiSendData.Enabled = false;
					String devEui = String.Empty;
					DataLogger logger = (DataLogger)cmbDataLogger.SelectedItem;
					if (logger != null)
					{
						devEui = logger.DevEui;
					}
					// With an empty DevEui nothing is sent and no message is shown.
					if (!String.IsNullOrEmpty(devEui))
					{

						if (TestIntervals(out int measTimeInterval))
						{
							ApiRequests reqs = new ApiRequests();
							// The intervals are serialized by _usbCommands and sent through
							// ApiRequests. They are stored locally only when the request reports
							// success.
							byte[] data = _usbCommands.SerializeIntervals(Convert.ToUInt16(measTimeInterval), Convert.ToUInt16(edtSaveFlashInterval.Value), Convert.ToUInt16(edtSendLoraInterval.Value));
							if (reqs.SendIntervals(devEui, data))
							{
								MessageBox.Show(Resources.ChangeRequestSent, Resources.InfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
								SaveIntervals(measTimeInterval);
							}
							else
							{
								MessageBox.Show(Resources.ChangeRequestSentError, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
				}
			}
			finally
			{
				btnApiSendData.Enabled = true;
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		private void AppRestart()
		{
			// Closes the current process handle, then Application.Restart starts a new instance.
			var process = System.Diagnostics.Process.GetCurrentProcess();
			process.Close();
			Application.Restart();
		}
		private void btnSettings_Click(object sender, EventArgs e)
		{
			using (var dlg = new AppSettingsDlg(_appParams))
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// A restart is offered only when the dialog returns a language different from
					// the current one.
					if (dlg.Language != _appParams.Language)
					{
						MessageBox.Show(Resources.LanguageChangedRestartInfo, Resources.InfoTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
						AppRestart();
					}
				}
			}
		}

		private void btnChangeAddressClose_Click(object sender, EventArgs e)
		{
			edtActualAddress.Text = String.Empty;
			edtNewAddress.Text = String.Empty;
			pnlChangeSensorAddress.Visible = false;
			// Unchecking fires CheckedChanged, so btnSetSensorAddress_Click runs as well and hides
			// the panel and clears the boxes a second time.
			btnSetSensorAddress.Checked = false;
		}
	}

}
