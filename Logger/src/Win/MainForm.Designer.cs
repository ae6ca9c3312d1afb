namespace Win
{
    partial class MainForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sbMain = new System.Windows.Forms.StatusStrip();
            this.sblUsbStateInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.sblActionInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.sblDataInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.sbpProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.pnlGrids = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnParamDelete = new System.Windows.Forms.Button();
            this.btnParamEdit = new System.Windows.Forms.Button();
            this.btnParamInsert = new System.Windows.Forms.Button();
            this.grdParams = new System.Windows.Forms.DataGridView();
            this.ParamPopis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StatFuncInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PolynomNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActivePar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Send = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSensorDelete = new System.Windows.Forms.Button();
            this.btnSensorUpdate = new System.Windows.Forms.Button();
            this.btnSensorInsert = new System.Windows.Forms.Button();
            this.btnRainSensor = new System.Windows.Forms.Button();
            this.grdSensors = new System.Windows.Forms.DataGridView();
            this.Ident = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Popis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pnlSettings = new System.Windows.Forms.Panel();
            this.btnSettings = new System.Windows.Forms.Button();
            this.labVerze = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.btnApiSendData = new System.Windows.Forms.Button();
            this.labVolt = new System.Windows.Forms.Label();
            this.labBattery = new System.Windows.Forms.Label();
            this.btnInfoSettings = new System.Windows.Forms.Button();
            this.btnSetSensorAddress = new System.Windows.Forms.CheckBox();
            this.btnFwUpdate = new System.Windows.Forms.Button();
            this.pnlAddressInfo = new System.Windows.Forms.Panel();
            this.btnClearAddressInfo = new System.Windows.Forms.Button();
            this.labAddressInfo = new System.Windows.Forms.Label();
            this.pnlChangeSensorAddress = new System.Windows.Forms.Panel();
            this.btnChangeAddressClose = new System.Windows.Forms.Button();
            this.btnChangeSensorAddress = new System.Windows.Forms.Button();
            this.edtNewAddress = new System.Windows.Forms.TextBox();
            this.edtActualAddress = new System.Windows.Forms.TextBox();
            this.btnGetSensorAddress = new System.Windows.Forms.Button();
            this.btnSetTime = new System.Windows.Forms.Button();
            this.btnSetIntervals = new System.Windows.Forms.Button();
            this.btnClearFlashData = new System.Windows.Forms.Button();
            this.btnResetSettings = new System.Windows.Forms.Button();
            this.btnGetLoggerData = new System.Windows.Forms.Button();
            this.edtSendLoraInterval = new System.Windows.Forms.NumericUpDown();
            this.btnSendSettings = new System.Windows.Forms.Button();
            this.edtSaveFlashInterval = new System.Windows.Forms.NumericUpDown();
            this.labSaveFlashInterval = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labSendLoraInterval = new System.Windows.Forms.Label();
            this.labSendLoraIntervalEdit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbMeasureInterval = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnPolynoms = new System.Windows.Forms.Button();
            this.btnLoggerDelete = new System.Windows.Forms.Button();
            this.btnLoggerEdit = new System.Windows.Forms.Button();
            this.btnLoggerInsert = new System.Windows.Forms.Button();
            this.cmbDataLogger = new System.Windows.Forms.ComboBox();
            this.tipMain = new System.Windows.Forms.ToolTip(this.components);
            this.btnPolynomDelete = new System.Windows.Forms.Button();
            this.btnPolynomEdit = new System.Windows.Forms.Button();
            this.btnPolynomInsert = new System.Windows.Forms.Button();
            this.pnlPolynoms = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.grdPolynoms = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sbMain.SuspendLayout();
            this.pnlGrids.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdParams)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSensors)).BeginInit();
            this.pnlSettings.SuspendLayout();
            this.pnlAddressInfo.SuspendLayout();
            this.pnlChangeSensorAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSendLoraInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSaveFlashInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel5.SuspendLayout();
            this.pnlPolynoms.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPolynoms)).BeginInit();
            this.SuspendLayout();
            // 
            // sbMain
            // 
            this.sbMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.sbMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sblUsbStateInfo,
            this.sblActionInfo,
            this.sblDataInfo,
            this.sbpProgress});
            resources.ApplyResources(this.sbMain, "sbMain");
            this.sbMain.Name = "sbMain";
            // 
            // sblUsbStateInfo
            // 
            resources.ApplyResources(this.sblUsbStateInfo, "sblUsbStateInfo");
            this.sblUsbStateInfo.Name = "sblUsbStateInfo";
            // 
            // sblActionInfo
            // 
            resources.ApplyResources(this.sblActionInfo, "sblActionInfo");
            this.sblActionInfo.Name = "sblActionInfo";
            // 
            // sblDataInfo
            // 
            resources.ApplyResources(this.sblDataInfo, "sblDataInfo");
            this.sblDataInfo.Name = "sblDataInfo";
            // 
            // sbpProgress
            // 
            resources.ApplyResources(this.sbpProgress, "sbpProgress");
            this.sbpProgress.Name = "sbpProgress";
            // 
            // pnlGrids
            // 
            resources.ApplyResources(this.pnlGrids, "pnlGrids");
            this.pnlGrids.Controls.Add(this.panel3);
            this.pnlGrids.Controls.Add(this.panel2);
            this.pnlGrids.Name = "pnlGrids";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.grdParams);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.btnParamDelete);
            this.panel4.Controls.Add(this.btnParamEdit);
            this.panel4.Controls.Add(this.btnParamInsert);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btnParamDelete
            // 
            resources.ApplyResources(this.btnParamDelete, "btnParamDelete");
            this.btnParamDelete.Name = "btnParamDelete";
            this.tipMain.SetToolTip(this.btnParamDelete, resources.GetString("btnParamDelete.ToolTip"));
            this.btnParamDelete.UseVisualStyleBackColor = true;
            this.btnParamDelete.Click += new System.EventHandler(this.btnParamDelete_Click);
            // 
            // btnParamEdit
            // 
            resources.ApplyResources(this.btnParamEdit, "btnParamEdit");
            this.btnParamEdit.Name = "btnParamEdit";
            this.tipMain.SetToolTip(this.btnParamEdit, resources.GetString("btnParamEdit.ToolTip"));
            this.btnParamEdit.UseVisualStyleBackColor = true;
            this.btnParamEdit.Click += new System.EventHandler(this.btnParamEdit_Click);
            // 
            // btnParamInsert
            // 
            resources.ApplyResources(this.btnParamInsert, "btnParamInsert");
            this.btnParamInsert.Name = "btnParamInsert";
            this.tipMain.SetToolTip(this.btnParamInsert, resources.GetString("btnParamInsert.ToolTip"));
            this.btnParamInsert.UseVisualStyleBackColor = true;
            this.btnParamInsert.Click += new System.EventHandler(this.btnParamInsert_Click);
            // 
            // grdParams
            // 
            this.grdParams.AllowUserToAddRows = false;
            this.grdParams.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.grdParams, "grdParams");
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdParams.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grdParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ParamPopis,
            this.StatFuncInfo,
            this.PolynomNumber,
            this.ActivePar,
            this.Send});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdParams.DefaultCellStyle = dataGridViewCellStyle2;
            this.grdParams.Name = "grdParams";
            this.grdParams.ReadOnly = true;
            this.grdParams.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.grdParams.RowHeadersVisible = false;
            this.grdParams.DataSourceChanged += new System.EventHandler(this.grdParams_DataSourceChanged);
            this.grdParams.SelectionChanged += new System.EventHandler(this.grdParams_SelectionChanged);
            this.grdParams.DoubleClick += new System.EventHandler(this.btnParamEdit_Click);
            // 
            // ParamPopis
            // 
            this.ParamPopis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ParamPopis.DataPropertyName = "Popis";
            resources.ApplyResources(this.ParamPopis, "ParamPopis");
            this.ParamPopis.Name = "ParamPopis";
            this.ParamPopis.ReadOnly = true;
            // 
            // StatFuncInfo
            // 
            this.StatFuncInfo.DataPropertyName = "StatFuncInfo";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.StatFuncInfo.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.StatFuncInfo, "StatFuncInfo");
            this.StatFuncInfo.Name = "StatFuncInfo";
            this.StatFuncInfo.ReadOnly = true;
            // 
            // PolynomNumber
            // 
            this.PolynomNumber.DataPropertyName = "PolynomNumber";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PolynomNumber.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.PolynomNumber, "PolynomNumber");
            this.PolynomNumber.Name = "PolynomNumber";
            this.PolynomNumber.ReadOnly = true;
            // 
            // ActivePar
            // 
            this.ActivePar.DataPropertyName = "Active";
            resources.ApplyResources(this.ActivePar, "ActivePar");
            this.ActivePar.Name = "ActivePar";
            this.ActivePar.ReadOnly = true;
            this.ActivePar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ActivePar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Send
            // 
            this.Send.DataPropertyName = "Send";
            resources.ApplyResources(this.Send, "Send");
            this.Send.Name = "Send";
            this.Send.ReadOnly = true;
            this.Send.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Send.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.grdSensors);
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnSensorDelete);
            this.panel1.Controls.Add(this.btnSensorUpdate);
            this.panel1.Controls.Add(this.btnSensorInsert);
            this.panel1.Controls.Add(this.btnRainSensor);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnSensorDelete
            // 
            resources.ApplyResources(this.btnSensorDelete, "btnSensorDelete");
            this.btnSensorDelete.Name = "btnSensorDelete";
            this.tipMain.SetToolTip(this.btnSensorDelete, resources.GetString("btnSensorDelete.ToolTip"));
            this.btnSensorDelete.UseVisualStyleBackColor = true;
            this.btnSensorDelete.Click += new System.EventHandler(this.btnSensorDelete_Click);
            // 
            // btnSensorUpdate
            // 
            resources.ApplyResources(this.btnSensorUpdate, "btnSensorUpdate");
            this.btnSensorUpdate.Name = "btnSensorUpdate";
            this.tipMain.SetToolTip(this.btnSensorUpdate, resources.GetString("btnSensorUpdate.ToolTip"));
            this.btnSensorUpdate.UseVisualStyleBackColor = true;
            this.btnSensorUpdate.Click += new System.EventHandler(this.btnSensorUpdate_Click);
            // 
            // btnSensorInsert
            // 
            resources.ApplyResources(this.btnSensorInsert, "btnSensorInsert");
            this.btnSensorInsert.Name = "btnSensorInsert";
            this.tipMain.SetToolTip(this.btnSensorInsert, resources.GetString("btnSensorInsert.ToolTip"));
            this.btnSensorInsert.UseVisualStyleBackColor = true;
            this.btnSensorInsert.Click += new System.EventHandler(this.btnSensorInsert_Click);
            // 
            // btnRainSensor
            // 
            resources.ApplyResources(this.btnRainSensor, "btnRainSensor");
            this.btnRainSensor.Name = "btnRainSensor";
            this.tipMain.SetToolTip(this.btnRainSensor, resources.GetString("btnRainSensor.ToolTip"));
            this.btnRainSensor.UseVisualStyleBackColor = true;
            this.btnRainSensor.Click += new System.EventHandler(this.btnRainSensor_Click);
            // 
            // grdSensors
            // 
            this.grdSensors.AllowUserToAddRows = false;
            this.grdSensors.AllowUserToDeleteRows = false;
            this.grdSensors.AllowUserToResizeRows = false;
            resources.ApplyResources(this.grdSensors, "grdSensors");
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdSensors.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.grdSensors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSensors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Ident,
            this.Address,
            this.Popis,
            this.Active});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdSensors.DefaultCellStyle = dataGridViewCellStyle6;
            this.grdSensors.MultiSelect = false;
            this.grdSensors.Name = "grdSensors";
            this.grdSensors.ReadOnly = true;
            this.grdSensors.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.grdSensors.RowHeadersVisible = false;
            this.grdSensors.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdSensors_CellContentClick);
            this.grdSensors.SelectionChanged += new System.EventHandler(this.grdSensors_SelectionChanged);
            this.grdSensors.DoubleClick += new System.EventHandler(this.btnSensorUpdate_Click);
            // 
            // Ident
            // 
            this.Ident.DataPropertyName = "Ident";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Ident.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.Ident, "Ident");
            this.Ident.Name = "Ident";
            this.Ident.ReadOnly = true;
            // 
            // Address
            // 
            this.Address.DataPropertyName = "Address";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Address.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.Address, "Address");
            this.Address.Name = "Address";
            this.Address.ReadOnly = true;
            // 
            // Popis
            // 
            this.Popis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Popis.DataPropertyName = "Popis";
            resources.ApplyResources(this.Popis, "Popis");
            this.Popis.Name = "Popis";
            this.Popis.ReadOnly = true;
            // 
            // Active
            // 
            this.Active.DataPropertyName = "Active";
            resources.ApplyResources(this.Active, "Active");
            this.Active.Name = "Active";
            this.Active.ReadOnly = true;
            this.Active.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // pnlSettings
            // 
            this.pnlSettings.Controls.Add(this.btnSettings);
            this.pnlSettings.Controls.Add(this.labVerze);
            this.pnlSettings.Controls.Add(this.button1);
            this.pnlSettings.Controls.Add(this.btnApiSendData);
            this.pnlSettings.Controls.Add(this.labVolt);
            this.pnlSettings.Controls.Add(this.labBattery);
            this.pnlSettings.Controls.Add(this.btnInfoSettings);
            this.pnlSettings.Controls.Add(this.btnSetSensorAddress);
            this.pnlSettings.Controls.Add(this.btnFwUpdate);
            this.pnlSettings.Controls.Add(this.pnlAddressInfo);
            this.pnlSettings.Controls.Add(this.pnlChangeSensorAddress);
            this.pnlSettings.Controls.Add(this.btnGetSensorAddress);
            this.pnlSettings.Controls.Add(this.btnSetTime);
            this.pnlSettings.Controls.Add(this.btnSetIntervals);
            this.pnlSettings.Controls.Add(this.btnClearFlashData);
            this.pnlSettings.Controls.Add(this.btnResetSettings);
            this.pnlSettings.Controls.Add(this.btnGetLoggerData);
            this.pnlSettings.Controls.Add(this.edtSendLoraInterval);
            this.pnlSettings.Controls.Add(this.btnSendSettings);
            this.pnlSettings.Controls.Add(this.edtSaveFlashInterval);
            this.pnlSettings.Controls.Add(this.labSaveFlashInterval);
            this.pnlSettings.Controls.Add(this.pictureBox1);
            this.pnlSettings.Controls.Add(this.labSendLoraInterval);
            this.pnlSettings.Controls.Add(this.labSendLoraIntervalEdit);
            this.pnlSettings.Controls.Add(this.label4);
            this.pnlSettings.Controls.Add(this.label3);
            this.pnlSettings.Controls.Add(this.cmbMeasureInterval);
            resources.ApplyResources(this.pnlSettings, "pnlSettings");
            this.pnlSettings.Name = "pnlSettings";
            // 
            // btnSettings
            // 
            resources.ApplyResources(this.btnSettings, "btnSettings");
            this.btnSettings.Name = "btnSettings";
            this.tipMain.SetToolTip(this.btnSettings, resources.GetString("btnSettings.ToolTip"));
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // labVerze
            // 
            resources.ApplyResources(this.labVerze, "labVerze");
            this.labVerze.Name = "labVerze";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.tipMain.SetToolTip(this.button1, resources.GetString("button1.ToolTip"));
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnApiSendData
            // 
            resources.ApplyResources(this.btnApiSendData, "btnApiSendData");
            this.btnApiSendData.Name = "btnApiSendData";
            this.btnApiSendData.UseVisualStyleBackColor = true;
            this.btnApiSendData.Click += new System.EventHandler(this.btnApiSendData_Click);
            // 
            // labVolt
            // 
            resources.ApplyResources(this.labVolt, "labVolt");
            this.labVolt.Name = "labVolt";
            // 
            // labBattery
            // 
            resources.ApplyResources(this.labBattery, "labBattery");
            this.labBattery.Name = "labBattery";
            // 
            // btnInfoSettings
            // 
            resources.ApplyResources(this.btnInfoSettings, "btnInfoSettings");
            this.btnInfoSettings.Name = "btnInfoSettings";
            this.tipMain.SetToolTip(this.btnInfoSettings, resources.GetString("btnInfoSettings.ToolTip"));
            this.btnInfoSettings.UseVisualStyleBackColor = true;
            this.btnInfoSettings.Click += new System.EventHandler(this.btnInfoSettings_Click);
            // 
            // btnSetSensorAddress
            // 
            resources.ApplyResources(this.btnSetSensorAddress, "btnSetSensorAddress");
            this.btnSetSensorAddress.Name = "btnSetSensorAddress";
            this.btnSetSensorAddress.UseVisualStyleBackColor = true;
            this.btnSetSensorAddress.CheckedChanged += new System.EventHandler(this.btnSetSensorAddress_Click);
            // 
            // btnFwUpdate
            // 
            resources.ApplyResources(this.btnFwUpdate, "btnFwUpdate");
            this.btnFwUpdate.Image = global::Logger.Win.Properties.Resources.flash;
            this.btnFwUpdate.Name = "btnFwUpdate";
            this.tipMain.SetToolTip(this.btnFwUpdate, resources.GetString("btnFwUpdate.ToolTip"));
            this.btnFwUpdate.UseVisualStyleBackColor = true;
            this.btnFwUpdate.Click += new System.EventHandler(this.btnFwUpdate_Click);
            // 
            // pnlAddressInfo
            // 
            this.pnlAddressInfo.Controls.Add(this.btnClearAddressInfo);
            this.pnlAddressInfo.Controls.Add(this.labAddressInfo);
            resources.ApplyResources(this.pnlAddressInfo, "pnlAddressInfo");
            this.pnlAddressInfo.Name = "pnlAddressInfo";
            // 
            // btnClearAddressInfo
            // 
            resources.ApplyResources(this.btnClearAddressInfo, "btnClearAddressInfo");
            this.btnClearAddressInfo.Name = "btnClearAddressInfo";
            this.tipMain.SetToolTip(this.btnClearAddressInfo, resources.GetString("btnClearAddressInfo.ToolTip"));
            this.btnClearAddressInfo.UseVisualStyleBackColor = true;
            this.btnClearAddressInfo.Click += new System.EventHandler(this.btnClearAddressInfo_Click);
            // 
            // labAddressInfo
            // 
            resources.ApplyResources(this.labAddressInfo, "labAddressInfo");
            this.labAddressInfo.Name = "labAddressInfo";
            // 
            // pnlChangeSensorAddress
            // 
            this.pnlChangeSensorAddress.Controls.Add(this.btnChangeAddressClose);
            this.pnlChangeSensorAddress.Controls.Add(this.btnChangeSensorAddress);
            this.pnlChangeSensorAddress.Controls.Add(this.edtNewAddress);
            this.pnlChangeSensorAddress.Controls.Add(this.edtActualAddress);
            resources.ApplyResources(this.pnlChangeSensorAddress, "pnlChangeSensorAddress");
            this.pnlChangeSensorAddress.Name = "pnlChangeSensorAddress";
            // 
            // btnChangeAddressClose
            // 
            resources.ApplyResources(this.btnChangeAddressClose, "btnChangeAddressClose");
            this.btnChangeAddressClose.Name = "btnChangeAddressClose";
            this.tipMain.SetToolTip(this.btnChangeAddressClose, resources.GetString("btnChangeAddressClose.ToolTip"));
            this.btnChangeAddressClose.UseVisualStyleBackColor = true;
            this.btnChangeAddressClose.Click += new System.EventHandler(this.btnChangeAddressClose_Click);
            // 
            // btnChangeSensorAddress
            // 
            resources.ApplyResources(this.btnChangeSensorAddress, "btnChangeSensorAddress");
            this.btnChangeSensorAddress.Name = "btnChangeSensorAddress";
            this.btnChangeSensorAddress.UseVisualStyleBackColor = true;
            this.btnChangeSensorAddress.Click += new System.EventHandler(this.btnChangeSensorAddress_Click);
            // 
            // edtNewAddress
            // 
            resources.ApplyResources(this.edtNewAddress, "edtNewAddress");
            this.edtNewAddress.Name = "edtNewAddress";
            this.edtNewAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextAddress_KeyPress);
            // 
            // edtActualAddress
            // 
            resources.ApplyResources(this.edtActualAddress, "edtActualAddress");
            this.edtActualAddress.Name = "edtActualAddress";
            this.edtActualAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextAddress_KeyPress);
            // 
            // btnGetSensorAddress
            // 
            resources.ApplyResources(this.btnGetSensorAddress, "btnGetSensorAddress");
            this.btnGetSensorAddress.Name = "btnGetSensorAddress";
            this.btnGetSensorAddress.UseVisualStyleBackColor = true;
            this.btnGetSensorAddress.Click += new System.EventHandler(this.btnGetSensorAddress_Click);
            // 
            // btnSetTime
            // 
            resources.ApplyResources(this.btnSetTime, "btnSetTime");
            this.btnSetTime.Name = "btnSetTime";
            this.btnSetTime.UseVisualStyleBackColor = true;
            this.btnSetTime.Click += new System.EventHandler(this.btnSetTime_Click);
            // 
            // btnSetIntervals
            // 
            resources.ApplyResources(this.btnSetIntervals, "btnSetIntervals");
            this.btnSetIntervals.Name = "btnSetIntervals";
            this.btnSetIntervals.UseVisualStyleBackColor = true;
            this.btnSetIntervals.Click += new System.EventHandler(this.btnSetIntervals_Click);
            // 
            // btnClearFlashData
            // 
            resources.ApplyResources(this.btnClearFlashData, "btnClearFlashData");
            this.btnClearFlashData.Name = "btnClearFlashData";
            this.btnClearFlashData.UseVisualStyleBackColor = true;
            this.btnClearFlashData.Click += new System.EventHandler(this.btnClearFlashData_Click);
            // 
            // btnResetSettings
            // 
            resources.ApplyResources(this.btnResetSettings, "btnResetSettings");
            this.btnResetSettings.Name = "btnResetSettings";
            this.btnResetSettings.UseVisualStyleBackColor = true;
            this.btnResetSettings.Click += new System.EventHandler(this.btnResetSettings_Click);
            // 
            // btnGetLoggerData
            // 
            resources.ApplyResources(this.btnGetLoggerData, "btnGetLoggerData");
            this.btnGetLoggerData.Name = "btnGetLoggerData";
            this.btnGetLoggerData.UseVisualStyleBackColor = true;
            this.btnGetLoggerData.Click += new System.EventHandler(this.btnGetLoggerData_Click);
            // 
            // edtSendLoraInterval
            // 
            resources.ApplyResources(this.edtSendLoraInterval, "edtSendLoraInterval");
            this.edtSendLoraInterval.Name = "edtSendLoraInterval";
            this.edtSendLoraInterval.ValueChanged += new System.EventHandler(this.Interval_ValueChanged);
            this.edtSendLoraInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtInterval_KeyPress);
            // 
            // btnSendSettings
            // 
            resources.ApplyResources(this.btnSendSettings, "btnSendSettings");
            this.btnSendSettings.Name = "btnSendSettings";
            this.btnSendSettings.UseVisualStyleBackColor = true;
            this.btnSendSettings.Click += new System.EventHandler(this.btnSendSettings_Click);
            // 
            // edtSaveFlashInterval
            // 
            resources.ApplyResources(this.edtSaveFlashInterval, "edtSaveFlashInterval");
            this.edtSaveFlashInterval.Name = "edtSaveFlashInterval";
            this.edtSaveFlashInterval.ValueChanged += new System.EventHandler(this.Interval_ValueChanged);
            this.edtSaveFlashInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtInterval_KeyPress);
            // 
            // labSaveFlashInterval
            // 
            resources.ApplyResources(this.labSaveFlashInterval, "labSaveFlashInterval");
            this.labSaveFlashInterval.Name = "labSaveFlashInterval";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Logger.Win.Properties.Resources.logo_ixsavio;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // labSendLoraInterval
            // 
            resources.ApplyResources(this.labSendLoraInterval, "labSendLoraInterval");
            this.labSendLoraInterval.Name = "labSendLoraInterval";
            // 
            // labSendLoraIntervalEdit
            // 
            resources.ApplyResources(this.labSendLoraIntervalEdit, "labSendLoraIntervalEdit");
            this.labSendLoraIntervalEdit.Name = "labSendLoraIntervalEdit";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmbMeasureInterval
            // 
            this.cmbMeasureInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbMeasureInterval, "cmbMeasureInterval");
            this.cmbMeasureInterval.FormattingEnabled = true;
            this.cmbMeasureInterval.Items.AddRange(new object[] {
            resources.GetString("cmbMeasureInterval.Items"),
            resources.GetString("cmbMeasureInterval.Items1"),
            resources.GetString("cmbMeasureInterval.Items2"),
            resources.GetString("cmbMeasureInterval.Items3"),
            resources.GetString("cmbMeasureInterval.Items4"),
            resources.GetString("cmbMeasureInterval.Items5"),
            resources.GetString("cmbMeasureInterval.Items6"),
            resources.GetString("cmbMeasureInterval.Items7"),
            resources.GetString("cmbMeasureInterval.Items8"),
            resources.GetString("cmbMeasureInterval.Items9"),
            resources.GetString("cmbMeasureInterval.Items10"),
            resources.GetString("cmbMeasureInterval.Items11"),
            resources.GetString("cmbMeasureInterval.Items12"),
            resources.GetString("cmbMeasureInterval.Items13")});
            this.cmbMeasureInterval.Name = "cmbMeasureInterval";
            this.cmbMeasureInterval.SelectedValueChanged += new System.EventHandler(this.Interval_ValueChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnPolynoms);
            this.panel5.Controls.Add(this.btnLoggerDelete);
            this.panel5.Controls.Add(this.btnLoggerEdit);
            this.panel5.Controls.Add(this.btnLoggerInsert);
            this.panel5.Controls.Add(this.cmbDataLogger);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // btnPolynoms
            // 
            resources.ApplyResources(this.btnPolynoms, "btnPolynoms");
            this.btnPolynoms.Name = "btnPolynoms";
            this.tipMain.SetToolTip(this.btnPolynoms, resources.GetString("btnPolynoms.ToolTip"));
            this.btnPolynoms.UseVisualStyleBackColor = true;
            this.btnPolynoms.Click += new System.EventHandler(this.btnPolynoms_Click);
            // 
            // btnLoggerDelete
            // 
            resources.ApplyResources(this.btnLoggerDelete, "btnLoggerDelete");
            this.btnLoggerDelete.Name = "btnLoggerDelete";
            this.tipMain.SetToolTip(this.btnLoggerDelete, resources.GetString("btnLoggerDelete.ToolTip"));
            this.btnLoggerDelete.UseVisualStyleBackColor = true;
            this.btnLoggerDelete.Click += new System.EventHandler(this.btnLoggerDelete_Click);
            // 
            // btnLoggerEdit
            // 
            resources.ApplyResources(this.btnLoggerEdit, "btnLoggerEdit");
            this.btnLoggerEdit.Name = "btnLoggerEdit";
            this.tipMain.SetToolTip(this.btnLoggerEdit, resources.GetString("btnLoggerEdit.ToolTip"));
            this.btnLoggerEdit.UseVisualStyleBackColor = true;
            this.btnLoggerEdit.Click += new System.EventHandler(this.btnLoggerEdit_Click);
            // 
            // btnLoggerInsert
            // 
            resources.ApplyResources(this.btnLoggerInsert, "btnLoggerInsert");
            this.btnLoggerInsert.Name = "btnLoggerInsert";
            this.tipMain.SetToolTip(this.btnLoggerInsert, resources.GetString("btnLoggerInsert.ToolTip"));
            this.btnLoggerInsert.UseVisualStyleBackColor = true;
            this.btnLoggerInsert.Click += new System.EventHandler(this.btnLoggerInsert_Click);
            // 
            // cmbDataLogger
            // 
            this.cmbDataLogger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDataLogger, "cmbDataLogger");
            this.cmbDataLogger.FormattingEnabled = true;
            this.cmbDataLogger.Items.AddRange(new object[] {
            resources.GetString("cmbDataLogger.Items"),
            resources.GetString("cmbDataLogger.Items1"),
            resources.GetString("cmbDataLogger.Items2")});
            this.cmbDataLogger.Name = "cmbDataLogger";
            this.cmbDataLogger.SelectedIndexChanged += new System.EventHandler(this.cmbDataLogger_SelectedIndexChanged);
            // 
            // btnPolynomDelete
            // 
            resources.ApplyResources(this.btnPolynomDelete, "btnPolynomDelete");
            this.btnPolynomDelete.Name = "btnPolynomDelete";
            this.tipMain.SetToolTip(this.btnPolynomDelete, resources.GetString("btnPolynomDelete.ToolTip"));
            this.btnPolynomDelete.UseVisualStyleBackColor = true;
            this.btnPolynomDelete.Click += new System.EventHandler(this.btnPolynomDelete_Click);
            // 
            // btnPolynomEdit
            // 
            resources.ApplyResources(this.btnPolynomEdit, "btnPolynomEdit");
            this.btnPolynomEdit.Name = "btnPolynomEdit";
            this.tipMain.SetToolTip(this.btnPolynomEdit, resources.GetString("btnPolynomEdit.ToolTip"));
            this.btnPolynomEdit.UseVisualStyleBackColor = true;
            this.btnPolynomEdit.Click += new System.EventHandler(this.btnPolynomEdit_Click);
            // 
            // btnPolynomInsert
            // 
            resources.ApplyResources(this.btnPolynomInsert, "btnPolynomInsert");
            this.btnPolynomInsert.Name = "btnPolynomInsert";
            this.tipMain.SetToolTip(this.btnPolynomInsert, resources.GetString("btnPolynomInsert.ToolTip"));
            this.btnPolynomInsert.UseVisualStyleBackColor = true;
            this.btnPolynomInsert.Click += new System.EventHandler(this.btnPolynomInsert_Click);
            // 
            // pnlPolynoms
            // 
            this.pnlPolynoms.Controls.Add(this.panel7);
            this.pnlPolynoms.Controls.Add(this.grdPolynoms);
            resources.ApplyResources(this.pnlPolynoms, "pnlPolynoms");
            this.pnlPolynoms.Name = "pnlPolynoms";
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.btnPolynomDelete);
            this.panel7.Controls.Add(this.btnPolynomEdit);
            this.panel7.Controls.Add(this.btnPolynomInsert);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // grdPolynoms
            // 
            this.grdPolynoms.AllowUserToAddRows = false;
            this.grdPolynoms.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.grdPolynoms, "grdPolynoms");
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdPolynoms.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.grdPolynoms.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPolynoms.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdPolynoms.DefaultCellStyle = dataGridViewCellStyle10;
            this.grdPolynoms.Name = "grdPolynoms";
            this.grdPolynoms.ReadOnly = true;
            this.grdPolynoms.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.grdPolynoms.RowHeadersVisible = false;
            this.grdPolynoms.DataSourceChanged += new System.EventHandler(this.grdPolynoms_DataSourceChanged);
            this.grdPolynoms.DoubleClick += new System.EventHandler(this.btnPolynomEdit_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Func";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlPolynoms);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.pnlSettings);
            this.Controls.Add(this.pnlGrids);
            this.Controls.Add(this.sbMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.sbMain.ResumeLayout(false);
            this.sbMain.PerformLayout();
            this.pnlGrids.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdParams)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSensors)).EndInit();
            this.pnlSettings.ResumeLayout(false);
            this.pnlSettings.PerformLayout();
            this.pnlAddressInfo.ResumeLayout(false);
            this.pnlChangeSensorAddress.ResumeLayout(false);
            this.pnlChangeSensorAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSendLoraInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSaveFlashInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel5.ResumeLayout(false);
            this.pnlPolynoms.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPolynoms)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.StatusStrip sbMain;
        private System.Windows.Forms.Panel pnlGrids;
        private System.Windows.Forms.Panel pnlSettings;
        private System.Windows.Forms.ComboBox cmbMeasureInterval;
        private System.Windows.Forms.Label labSendLoraIntervalEdit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSendSettings;
        private System.Windows.Forms.Label labSendLoraInterval;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labSaveFlashInterval;
        private System.Windows.Forms.ToolStripStatusLabel sblActionInfo;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView grdParams;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView grdSensors;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ident;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Popis;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Active;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSensorDelete;
        private System.Windows.Forms.Button btnSensorUpdate;
        private System.Windows.Forms.Button btnSensorInsert;
        private System.Windows.Forms.Button btnParamDelete;
        private System.Windows.Forms.Button btnParamEdit;
        private System.Windows.Forms.Button btnParamInsert;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ComboBox cmbDataLogger;
        private System.Windows.Forms.Button btnLoggerDelete;
        private System.Windows.Forms.Button btnLoggerEdit;
        private System.Windows.Forms.Button btnLoggerInsert;
        private System.Windows.Forms.NumericUpDown edtSendLoraInterval;
        private System.Windows.Forms.NumericUpDown edtSaveFlashInterval;
        private System.Windows.Forms.Button btnGetLoggerData;
        private System.Windows.Forms.ToolTip tipMain;
        private System.Windows.Forms.Button btnPolynoms;
        private System.Windows.Forms.Button btnResetSettings;
        private System.Windows.Forms.Button btnClearFlashData;
        private System.Windows.Forms.Button btnSetTime;
        private System.Windows.Forms.Button btnSetIntervals;
        private System.Windows.Forms.Button btnGetSensorAddress;
        private System.Windows.Forms.Panel pnlPolynoms;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Button btnPolynomDelete;
        private System.Windows.Forms.Button btnPolynomEdit;
        private System.Windows.Forms.Button btnPolynomInsert;
        private System.Windows.Forms.DataGridView grdPolynoms;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Panel pnlChangeSensorAddress;
        private System.Windows.Forms.Button btnChangeSensorAddress;
        private System.Windows.Forms.TextBox edtNewAddress;
        private System.Windows.Forms.TextBox edtActualAddress;
        private System.Windows.Forms.Panel pnlAddressInfo;
        private System.Windows.Forms.Button btnClearAddressInfo;
        private System.Windows.Forms.Label labAddressInfo;
        private System.Windows.Forms.ToolStripStatusLabel sblDataInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ParamPopis;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatFuncInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn PolynomNumber;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ActivePar;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Send;
        private System.Windows.Forms.Button btnRainSensor;
        private System.Windows.Forms.Button btnFwUpdate;
        private System.Windows.Forms.ToolStripProgressBar sbpProgress;
        private System.Windows.Forms.ToolStripStatusLabel sblUsbStateInfo;
        private System.Windows.Forms.CheckBox btnSetSensorAddress;
        private System.Windows.Forms.Button btnInfoSettings;
        private System.Windows.Forms.Label labBattery;
        private System.Windows.Forms.Label labVolt;
        private System.Windows.Forms.Button btnApiSendData;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labVerze;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Button btnChangeAddressClose;
    }
}
