namespace TALDENO
{
    partial class FormGroupFile
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGroupFile));
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFileNameSequenceInit = new System.Windows.Forms.Label();
            this.lblFileNameSequence = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblFileNameParameterInit = new System.Windows.Forms.Label();
            this.lblFileNameParameter = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblFileGroup = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.btnFileOpenGrp = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cmbModule = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnInit = new System.Windows.Forms.Button();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkEnableChange = new System.Windows.Forms.CheckBox();
            this.btnInitAll = new System.Windows.Forms.Button();
            this.btnFileOpenSequence = new System.Windows.Forms.Button();
            this.btnFileOpenParameter = new System.Windows.Forms.Button();
            this.btnParameter = new System.Windows.Forms.Button();
            this.btnSequence = new System.Windows.Forms.Button();
            this.btnSystem = new System.Windows.Forms.Button();
            this.btnFileOpenSystem = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblFileNameSystemInit = new System.Windows.Forms.Label();
            this.lblFileNameSystem = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnFileOpenSystemInit = new System.Windows.Forms.Button();
            this.btnFileOpenSequenceInit = new System.Windows.Forms.Button();
            this.btnFileOpenParameterInit = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnOverWriteFile = new System.Windows.Forms.Button();
            this.btnFileOpenTimeOutInit = new System.Windows.Forms.Button();
            this.btnTimeOut = new System.Windows.Forms.Button();
            this.btnFileOpenTimeOut = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblFileNameTimeoutInit = new System.Windows.Forms.Label();
            this.lblFileNameTimeout = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.Tomato;
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblFileNameSequenceInit);
            this.panel1.Controls.Add(this.lblFileNameSequence);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Name = "panel1";
            // 
            // lblFileNameSequenceInit
            // 
            this.lblFileNameSequenceInit.AccessibleDescription = null;
            this.lblFileNameSequenceInit.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameSequenceInit, "lblFileNameSequenceInit");
            this.lblFileNameSequenceInit.BackColor = System.Drawing.Color.White;
            this.lblFileNameSequenceInit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameSequenceInit.Font = null;
            this.lblFileNameSequenceInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileNameSequenceInit.Name = "lblFileNameSequenceInit";
            // 
            // lblFileNameSequence
            // 
            this.lblFileNameSequence.AccessibleDescription = null;
            this.lblFileNameSequence.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameSequence, "lblFileNameSequence");
            this.lblFileNameSequence.BackColor = System.Drawing.Color.White;
            this.lblFileNameSequence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameSequence.Font = null;
            this.lblFileNameSequence.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileNameSequence.Name = "lblFileNameSequence";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Font = null;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = null;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // panel4
            // 
            this.panel4.AccessibleDescription = null;
            this.panel4.AccessibleName = null;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackgroundImage = null;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Font = null;
            this.panel4.Name = "panel4";
            // 
            // lblFileNameParameterInit
            // 
            this.lblFileNameParameterInit.AccessibleDescription = null;
            this.lblFileNameParameterInit.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameParameterInit, "lblFileNameParameterInit");
            this.lblFileNameParameterInit.BackColor = System.Drawing.Color.White;
            this.lblFileNameParameterInit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameParameterInit.Font = null;
            this.lblFileNameParameterInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileNameParameterInit.Name = "lblFileNameParameterInit";
            // 
            // lblFileNameParameter
            // 
            this.lblFileNameParameter.AccessibleDescription = null;
            this.lblFileNameParameter.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameParameter, "lblFileNameParameter");
            this.lblFileNameParameter.BackColor = System.Drawing.Color.White;
            this.lblFileNameParameter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameParameter.Font = null;
            this.lblFileNameParameter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileNameParameter.Name = "lblFileNameParameter";
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Font = null;
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Font = null;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // panel7
            // 
            this.panel7.AccessibleDescription = null;
            this.panel7.AccessibleName = null;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackgroundImage = null;
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.lblFileGroup);
            this.panel7.Controls.Add(this.label26);
            this.panel7.Name = "panel7";
            // 
            // lblFileGroup
            // 
            this.lblFileGroup.AccessibleDescription = null;
            this.lblFileGroup.AccessibleName = null;
            resources.ApplyResources(this.lblFileGroup, "lblFileGroup");
            this.lblFileGroup.BackColor = System.Drawing.Color.White;
            this.lblFileGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileGroup.Font = null;
            this.lblFileGroup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileGroup.Name = "lblFileGroup";
            // 
            // label26
            // 
            this.label26.AccessibleDescription = null;
            this.label26.AccessibleName = null;
            resources.ApplyResources(this.label26, "label26");
            this.label26.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Font = null;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Name = "label26";
            // 
            // btnFileOpenGrp
            // 
            this.btnFileOpenGrp.AccessibleDescription = null;
            this.btnFileOpenGrp.AccessibleName = null;
            resources.ApplyResources(this.btnFileOpenGrp, "btnFileOpenGrp");
            this.btnFileOpenGrp.BackgroundImage = null;
            this.btnFileOpenGrp.ForeColor = System.Drawing.Color.Black;
            this.btnFileOpenGrp.Name = "btnFileOpenGrp";
            this.btnFileOpenGrp.UseVisualStyleBackColor = true;
            this.btnFileOpenGrp.Click += new System.EventHandler(this.btnFileOpenGrp_Click);
            // 
            // panel6
            // 
            this.panel6.AccessibleDescription = null;
            this.panel6.AccessibleName = null;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackgroundImage = null;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.cmbModule);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Name = "panel6";
            // 
            // cmbModule
            // 
            this.cmbModule.AccessibleDescription = null;
            this.cmbModule.AccessibleName = null;
            resources.ApplyResources(this.cmbModule, "cmbModule");
            this.cmbModule.BackgroundImage = null;
            this.cmbModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModule.Font = null;
            this.cmbModule.FormattingEnabled = true;
            this.cmbModule.Name = "cmbModule";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.LimeGreen;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = null;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // btnInit
            // 
            this.btnInit.AccessibleDescription = null;
            this.btnInit.AccessibleName = null;
            resources.ApplyResources(this.btnInit, "btnInit");
            this.btnInit.BackgroundImage = null;
            this.btnInit.ForeColor = System.Drawing.Color.Black;
            this.btnInit.Name = "btnInit";
            this.btnInit.UseVisualStyleBackColor = true;
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.AccessibleDescription = null;
            this.btnSaveFile.AccessibleName = null;
            resources.ApplyResources(this.btnSaveFile, "btnSaveFile");
            this.btnSaveFile.BackColor = System.Drawing.Color.Gold;
            this.btnSaveFile.BackgroundImage = null;
            this.btnSaveFile.ForeColor = System.Drawing.Color.Black;
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.UseVisualStyleBackColor = false;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.chkEnableChange);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // chkEnableChange
            // 
            this.chkEnableChange.AccessibleDescription = null;
            this.chkEnableChange.AccessibleName = null;
            resources.ApplyResources(this.chkEnableChange, "chkEnableChange");
            this.chkEnableChange.BackgroundImage = null;
            this.chkEnableChange.Font = null;
            this.chkEnableChange.ForeColor = System.Drawing.Color.Black;
            this.chkEnableChange.Name = "chkEnableChange";
            this.chkEnableChange.UseVisualStyleBackColor = true;
            this.chkEnableChange.CheckedChanged += new System.EventHandler(this.chkEnableChange_CheckedChanged);
            // 
            // btnInitAll
            // 
            this.btnInitAll.AccessibleDescription = null;
            this.btnInitAll.AccessibleName = null;
            resources.ApplyResources(this.btnInitAll, "btnInitAll");
            this.btnInitAll.BackColor = System.Drawing.Color.Crimson;
            this.btnInitAll.BackgroundImage = null;
            this.btnInitAll.ForeColor = System.Drawing.Color.Black;
            this.btnInitAll.Name = "btnInitAll";
            this.btnInitAll.UseVisualStyleBackColor = false;
            // 
            // btnFileOpenSequence
            // 
            this.btnFileOpenSequence.AccessibleDescription = null;
            this.btnFileOpenSequence.AccessibleName = null;
            resources.ApplyResources(this.btnFileOpenSequence, "btnFileOpenSequence");
            this.btnFileOpenSequence.BackgroundImage = null;
            this.btnFileOpenSequence.ForeColor = System.Drawing.Color.Black;
            this.btnFileOpenSequence.Name = "btnFileOpenSequence";
            this.btnFileOpenSequence.UseVisualStyleBackColor = true;
            this.btnFileOpenSequence.Click += new System.EventHandler(this.btnFileOpenSequence_Click);
            // 
            // btnFileOpenParameter
            // 
            this.btnFileOpenParameter.AccessibleDescription = null;
            this.btnFileOpenParameter.AccessibleName = null;
            resources.ApplyResources(this.btnFileOpenParameter, "btnFileOpenParameter");
            this.btnFileOpenParameter.BackgroundImage = null;
            this.btnFileOpenParameter.Font = null;
            this.btnFileOpenParameter.ForeColor = System.Drawing.Color.Black;
            this.btnFileOpenParameter.Name = "btnFileOpenParameter";
            this.btnFileOpenParameter.UseVisualStyleBackColor = true;
            this.btnFileOpenParameter.Click += new System.EventHandler(this.btnFileOpenParameter_Click);
            // 
            // btnParameter
            // 
            this.btnParameter.AccessibleDescription = null;
            this.btnParameter.AccessibleName = null;
            resources.ApplyResources(this.btnParameter, "btnParameter");
            this.btnParameter.BackgroundImage = null;
            this.btnParameter.Font = null;
            this.btnParameter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnParameter.Name = "btnParameter";
            this.btnParameter.UseVisualStyleBackColor = true;
            this.btnParameter.Click += new System.EventHandler(this.btnParameter_Click);
            // 
            // btnSequence
            // 
            this.btnSequence.AccessibleDescription = null;
            this.btnSequence.AccessibleName = null;
            resources.ApplyResources(this.btnSequence, "btnSequence");
            this.btnSequence.BackgroundImage = null;
            this.btnSequence.ForeColor = System.Drawing.Color.Black;
            this.btnSequence.Name = "btnSequence";
            this.btnSequence.UseVisualStyleBackColor = true;
            this.btnSequence.Click += new System.EventHandler(this.btnSequence_Click);
            // 
            // btnSystem
            // 
            this.btnSystem.AccessibleDescription = null;
            this.btnSystem.AccessibleName = null;
            resources.ApplyResources(this.btnSystem, "btnSystem");
            this.btnSystem.BackgroundImage = null;
            this.btnSystem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSystem.Name = "btnSystem";
            this.btnSystem.UseVisualStyleBackColor = true;
            this.btnSystem.Click += new System.EventHandler(this.btnSystem_Click);
            // 
            // btnFileOpenSystem
            // 
            this.btnFileOpenSystem.AccessibleDescription = null;
            this.btnFileOpenSystem.AccessibleName = null;
            resources.ApplyResources(this.btnFileOpenSystem, "btnFileOpenSystem");
            this.btnFileOpenSystem.BackgroundImage = null;
            this.btnFileOpenSystem.ForeColor = System.Drawing.Color.Black;
            this.btnFileOpenSystem.Name = "btnFileOpenSystem";
            this.btnFileOpenSystem.UseVisualStyleBackColor = true;
            this.btnFileOpenSystem.Click += new System.EventHandler(this.btnFileOpenSystem_Click);
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblFileNameSystemInit);
            this.panel2.Controls.Add(this.lblFileNameSystem);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Name = "panel2";
            // 
            // lblFileNameSystemInit
            // 
            this.lblFileNameSystemInit.AccessibleDescription = null;
            this.lblFileNameSystemInit.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameSystemInit, "lblFileNameSystemInit");
            this.lblFileNameSystemInit.BackColor = System.Drawing.Color.White;
            this.lblFileNameSystemInit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameSystemInit.Font = null;
            this.lblFileNameSystemInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileNameSystemInit.Name = "lblFileNameSystemInit";
            // 
            // lblFileNameSystem
            // 
            this.lblFileNameSystem.AccessibleDescription = null;
            this.lblFileNameSystem.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameSystem, "lblFileNameSystem");
            this.lblFileNameSystem.BackColor = System.Drawing.Color.White;
            this.lblFileNameSystem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameSystem.Font = null;
            this.lblFileNameSystem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileNameSystem.Name = "lblFileNameSystem";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Font = null;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Font = null;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // btnFileOpenSystemInit
            // 
            this.btnFileOpenSystemInit.AccessibleDescription = null;
            this.btnFileOpenSystemInit.AccessibleName = null;
            resources.ApplyResources(this.btnFileOpenSystemInit, "btnFileOpenSystemInit");
            this.btnFileOpenSystemInit.BackgroundImage = null;
            this.btnFileOpenSystemInit.ForeColor = System.Drawing.Color.Black;
            this.btnFileOpenSystemInit.Name = "btnFileOpenSystemInit";
            this.btnFileOpenSystemInit.UseVisualStyleBackColor = true;
            // 
            // btnFileOpenSequenceInit
            // 
            this.btnFileOpenSequenceInit.AccessibleDescription = null;
            this.btnFileOpenSequenceInit.AccessibleName = null;
            resources.ApplyResources(this.btnFileOpenSequenceInit, "btnFileOpenSequenceInit");
            this.btnFileOpenSequenceInit.BackgroundImage = null;
            this.btnFileOpenSequenceInit.ForeColor = System.Drawing.Color.Black;
            this.btnFileOpenSequenceInit.Name = "btnFileOpenSequenceInit";
            this.btnFileOpenSequenceInit.UseVisualStyleBackColor = true;
            // 
            // btnFileOpenParameterInit
            // 
            this.btnFileOpenParameterInit.AccessibleDescription = null;
            this.btnFileOpenParameterInit.AccessibleName = null;
            resources.ApplyResources(this.btnFileOpenParameterInit, "btnFileOpenParameterInit");
            this.btnFileOpenParameterInit.BackgroundImage = null;
            this.btnFileOpenParameterInit.Font = null;
            this.btnFileOpenParameterInit.ForeColor = System.Drawing.Color.Black;
            this.btnFileOpenParameterInit.Name = "btnFileOpenParameterInit";
            this.btnFileOpenParameterInit.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            this.btnBack.AccessibleDescription = null;
            this.btnBack.AccessibleName = null;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackColor = System.Drawing.Color.Tomato;
            this.btnBack.BackgroundImage = null;
            this.btnBack.ForeColor = System.Drawing.Color.Black;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = false;
            // 
            // btnOverWriteFile
            // 
            this.btnOverWriteFile.AccessibleDescription = null;
            this.btnOverWriteFile.AccessibleName = null;
            resources.ApplyResources(this.btnOverWriteFile, "btnOverWriteFile");
            this.btnOverWriteFile.BackColor = System.Drawing.Color.Gold;
            this.btnOverWriteFile.BackgroundImage = null;
            this.btnOverWriteFile.ForeColor = System.Drawing.Color.Black;
            this.btnOverWriteFile.Name = "btnOverWriteFile";
            this.btnOverWriteFile.UseVisualStyleBackColor = false;
            this.btnOverWriteFile.Click += new System.EventHandler(this.btnOverWriteFile_Click);
            // 
            // btnFileOpenTimeOutInit
            // 
            this.btnFileOpenTimeOutInit.AccessibleDescription = null;
            this.btnFileOpenTimeOutInit.AccessibleName = null;
            resources.ApplyResources(this.btnFileOpenTimeOutInit, "btnFileOpenTimeOutInit");
            this.btnFileOpenTimeOutInit.BackgroundImage = null;
            this.btnFileOpenTimeOutInit.Font = null;
            this.btnFileOpenTimeOutInit.ForeColor = System.Drawing.Color.Black;
            this.btnFileOpenTimeOutInit.Name = "btnFileOpenTimeOutInit";
            this.btnFileOpenTimeOutInit.UseVisualStyleBackColor = true;
            // 
            // btnTimeOut
            // 
            this.btnTimeOut.AccessibleDescription = null;
            this.btnTimeOut.AccessibleName = null;
            resources.ApplyResources(this.btnTimeOut, "btnTimeOut");
            this.btnTimeOut.BackgroundImage = null;
            this.btnTimeOut.Font = null;
            this.btnTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnTimeOut.Name = "btnTimeOut";
            this.btnTimeOut.UseVisualStyleBackColor = true;
            this.btnTimeOut.Click += new System.EventHandler(this.btnTimeOut_Click);
            // 
            // btnFileOpenTimeOut
            // 
            this.btnFileOpenTimeOut.AccessibleDescription = null;
            this.btnFileOpenTimeOut.AccessibleName = null;
            resources.ApplyResources(this.btnFileOpenTimeOut, "btnFileOpenTimeOut");
            this.btnFileOpenTimeOut.BackgroundImage = null;
            this.btnFileOpenTimeOut.Font = null;
            this.btnFileOpenTimeOut.ForeColor = System.Drawing.Color.Black;
            this.btnFileOpenTimeOut.Name = "btnFileOpenTimeOut";
            this.btnFileOpenTimeOut.UseVisualStyleBackColor = true;
            this.btnFileOpenTimeOut.Click += new System.EventHandler(this.btnFileOpenTimeout_Click);
            // 
            // panel3
            // 
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackgroundImage = null;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblFileNameTimeoutInit);
            this.panel3.Controls.Add(this.lblFileNameTimeout);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Font = null;
            this.panel3.Name = "panel3";
            // 
            // lblFileNameTimeoutInit
            // 
            this.lblFileNameTimeoutInit.AccessibleDescription = null;
            this.lblFileNameTimeoutInit.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameTimeoutInit, "lblFileNameTimeoutInit");
            this.lblFileNameTimeoutInit.BackColor = System.Drawing.Color.White;
            this.lblFileNameTimeoutInit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameTimeoutInit.Font = null;
            this.lblFileNameTimeoutInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileNameTimeoutInit.Name = "lblFileNameTimeoutInit";
            // 
            // lblFileNameTimeout
            // 
            this.lblFileNameTimeout.AccessibleDescription = null;
            this.lblFileNameTimeout.AccessibleName = null;
            resources.ApplyResources(this.lblFileNameTimeout, "lblFileNameTimeout");
            this.lblFileNameTimeout.BackColor = System.Drawing.Color.White;
            this.lblFileNameTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileNameTimeout.Font = null;
            this.lblFileNameTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileNameTimeout.Name = "lblFileNameTimeout";
            // 
            // label17
            // 
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Font = null;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Name = "label17";
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.PaleTurquoise;
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Font = null;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Name = "label18";
            // 
            // FormGroupFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btnFileOpenTimeOutInit);
            this.Controls.Add(this.btnTimeOut);
            this.Controls.Add(this.btnFileOpenTimeOut);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.btnOverWriteFile);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnFileOpenParameterInit);
            this.Controls.Add(this.btnFileOpenSequenceInit);
            this.Controls.Add(this.btnFileOpenSystemInit);
            this.Controls.Add(this.btnSystem);
            this.Controls.Add(this.btnFileOpenSystem);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.btnParameter);
            this.Controls.Add(this.btnSequence);
            this.Controls.Add(this.btnFileOpenParameter);
            this.Controls.Add(this.btnFileOpenSequence);
            this.Controls.Add(this.btnInitAll);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnSaveFile);
            this.Controls.Add(this.btnInit);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.btnFileOpenGrp);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.lblFileNameParameterInit);
            this.Controls.Add(this.lblFileNameParameter);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel4);
            this.Font = null;
            this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormGroupFile";
            this.panel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblFileNameSequenceInit;
        private System.Windows.Forms.Label lblFileNameSequence;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblFileNameParameterInit;
        private System.Windows.Forms.Label lblFileNameParameter;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblFileGroup;
        private System.Windows.Forms.Button btnFileOpenGrp;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ComboBox cmbModule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnInit;
        private System.Windows.Forms.Button btnSaveFile;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkEnableChange;
        private System.Windows.Forms.Button btnInitAll;
        private System.Windows.Forms.Button btnFileOpenSequence;
        private System.Windows.Forms.Button btnFileOpenParameter;
        private System.Windows.Forms.Button btnParameter;
        private System.Windows.Forms.Button btnSequence;
        private System.Windows.Forms.Button btnSystem;
        private System.Windows.Forms.Button btnFileOpenSystem;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblFileNameSystemInit;
        private System.Windows.Forms.Label lblFileNameSystem;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnFileOpenSystemInit;
        private System.Windows.Forms.Button btnFileOpenSequenceInit;
        private System.Windows.Forms.Button btnFileOpenParameterInit;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnOverWriteFile;
        private System.Windows.Forms.Button btnFileOpenTimeOutInit;
        private System.Windows.Forms.Button btnTimeOut;
        private System.Windows.Forms.Button btnFileOpenTimeOut;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblFileNameTimeoutInit;
        private System.Windows.Forms.Label lblFileNameTimeout;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
    }
}
