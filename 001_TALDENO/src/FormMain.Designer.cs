namespace TALDENO
{
    partial class FormMain
    {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnFile = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnDebug = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.panelMesure = new System.Windows.Forms.Panel();
            this.lblFlasher01 = new System.Windows.Forms.Label();
            this.lblFlasher02 = new System.Windows.Forms.Label();
            this.lblFlasher03 = new System.Windows.Forms.Label();
            this.lblFlasher04 = new System.Windows.Forms.Label();
            this.lblFlasher05 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lblProcessTime = new System.Windows.Forms.Label();
            this.lblResult = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.lblGroupFile = new System.Windows.Forms.Label();
            this.lblCRCGroup = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSystemFile = new System.Windows.Forms.Label();
            this.lblCRCSystem = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblSequenceFile = new System.Windows.Forms.Label();
            this.lblCRCSequence = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblParameterFile = new System.Windows.Forms.Label();
            this.lblCRCParameter = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblTimeoutFile = new System.Windows.Forms.Label();
            this.lblCRCTimeout = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblCommentFile = new System.Windows.Forms.Label();
            this.lblCRCComment = new System.Windows.Forms.Label();
            this.lblTestModeCaption = new System.Windows.Forms.Label();
            this.lblTestMode = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lblSignMode = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblCertificateMode = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTestCountTotal = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTestCountOK = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTestCountNG = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTestCountSTOP = new System.Windows.Forms.Label();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.lblPCName = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lblLineNumber = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lblEUTAnechoicBoxNumber = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.lblMacAddressAP = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.lblMacAddressPC = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lblHsmServerAddress = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblSmtpFirst = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.lblSmtpSecond = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblSsid = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lblChannel = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblCommentRemark = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.lblMacAddressCTR = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lblSerialNo = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblDeviceID = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lblPlatform = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblRegion = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblMACAddress = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblFirmwareType = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblFirmwareVersion = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblModuleID = new System.Windows.Forms.Label();
            this.tlpResultStatus = new System.Windows.Forms.TableLayoutPanel();
            this.lblMiniResult = new System.Windows.Forms.Label();
            this.pnlMessage = new System.Windows.Forms.Panel();
            this.txtStatusInfo = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.cmbError = new System.Windows.Forms.ComboBox();
            this.pnlTestButton = new System.Windows.Forms.Panel();
            this.btnStartTest = new System.Windows.Forms.Button();
            this.btnTestStop = new System.Windows.Forms.Button();
            this.pnlBarcode = new System.Windows.Forms.Panel();
            this.lblPromptBarcode = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtBarcode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblNo_0 = new System.Windows.Forms.Label();
            this.lblName_0 = new System.Windows.Forms.Label();
            this.lblNo_1 = new System.Windows.Forms.Label();
            this.lblName_1 = new System.Windows.Forms.Label();
            this.lblNo_2 = new System.Windows.Forms.Label();
            this.lblName_2 = new System.Windows.Forms.Label();
            this.lblNo_3 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lblNo_4 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.lblNo_5 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.lblNo_6 = new System.Windows.Forms.Label();
            this.lblName_8 = new System.Windows.Forms.Label();
            this.lblNo_7 = new System.Windows.Forms.Label();
            this.lblName_16 = new System.Windows.Forms.Label();
            this.lblNo_8 = new System.Windows.Forms.Label();
            this.lblName_18 = new System.Windows.Forms.Label();
            this.panelMesure.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            this.tlpResultStatus.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            this.pnlTestButton.SuspendLayout();
            this.pnlBarcode.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFile
            // 
            this.btnFile.Location = new System.Drawing.Point(12, 12);
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(100, 40);
            this.btnFile.TabIndex = 0;
            this.btnFile.Text = "File";
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Location = new System.Drawing.Point(118, 12);
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(100, 40);
            this.btnSetting.TabIndex = 1;
            this.btnSetting.Text = "Setting";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnDebug
            // 
            this.btnDebug.Location = new System.Drawing.Point(224, 12);
            this.btnDebug.UseVisualStyleBackColor = true;
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.Size = new System.Drawing.Size(100, 40);
            this.btnDebug.TabIndex = 2;
            this.btnDebug.Text = "Debug";
            this.btnDebug.Click += new System.EventHandler(this.btnDebug_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(330, 12);
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(100, 40);
            this.btnAbout.TabIndex = 3;
            this.btnAbout.Text = "About";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // panelMesure
            // 
            this.panelMesure.Controls.Add(this.lblFlasher01);
            this.panelMesure.Controls.Add(this.lblFlasher02);
            this.panelMesure.Controls.Add(this.lblFlasher03);
            this.panelMesure.Controls.Add(this.lblFlasher04);
            this.panelMesure.Controls.Add(this.lblFlasher05);
            this.panelMesure.Controls.Add(this.label38);
            this.panelMesure.Controls.Add(this.lblProcessTime);
            this.panelMesure.Controls.Add(this.lblResult);
            this.panelMesure.Location = new System.Drawing.Point(436, 12);
            this.panelMesure.Name = "panelMesure";
            this.panelMesure.Size = new System.Drawing.Size(404, 40);
            this.panelMesure.TabIndex = 4;
            // 
            // lblFlasher01
            // 
            this.lblFlasher01.Location = new System.Drawing.Point(4, 5);
            this.lblFlasher01.BackColor = System.Drawing.Color.DarkGray;
            this.lblFlasher01.Name = "lblFlasher01";
            this.lblFlasher01.Size = new System.Drawing.Size(40, 30);
            this.lblFlasher01.TabIndex = 5;
            // 
            // lblFlasher02
            // 
            this.lblFlasher02.Location = new System.Drawing.Point(48, 5);
            this.lblFlasher02.BackColor = System.Drawing.Color.DarkGray;
            this.lblFlasher02.Name = "lblFlasher02";
            this.lblFlasher02.Size = new System.Drawing.Size(40, 30);
            this.lblFlasher02.TabIndex = 6;
            // 
            // lblFlasher03
            // 
            this.lblFlasher03.Location = new System.Drawing.Point(92, 5);
            this.lblFlasher03.BackColor = System.Drawing.Color.DarkGray;
            this.lblFlasher03.Name = "lblFlasher03";
            this.lblFlasher03.Size = new System.Drawing.Size(40, 30);
            this.lblFlasher03.TabIndex = 7;
            // 
            // lblFlasher04
            // 
            this.lblFlasher04.Location = new System.Drawing.Point(136, 5);
            this.lblFlasher04.BackColor = System.Drawing.Color.DarkGray;
            this.lblFlasher04.Name = "lblFlasher04";
            this.lblFlasher04.Size = new System.Drawing.Size(40, 30);
            this.lblFlasher04.TabIndex = 8;
            // 
            // lblFlasher05
            // 
            this.lblFlasher05.Location = new System.Drawing.Point(180, 5);
            this.lblFlasher05.BackColor = System.Drawing.Color.DarkGray;
            this.lblFlasher05.Name = "lblFlasher05";
            this.lblFlasher05.Size = new System.Drawing.Size(40, 30);
            this.lblFlasher05.TabIndex = 9;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(228, 12);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(80, 18);
            this.label38.TabIndex = 10;
            this.label38.Text = "Process Time";
            // 
            // lblProcessTime
            // 
            this.lblProcessTime.Location = new System.Drawing.Point(310, 8);
            this.lblProcessTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblProcessTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProcessTime.Name = "lblProcessTime";
            this.lblProcessTime.Size = new System.Drawing.Size(90, 24);
            this.lblProcessTime.TabIndex = 11;
            this.lblProcessTime.Text = "00:00:00.000";
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(400, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(4, 4);
            this.lblResult.TabIndex = 12;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.lblGroupFile);
            this.groupBox1.Controls.Add(this.lblCRCGroup);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblSystemFile);
            this.groupBox1.Controls.Add(this.lblCRCSystem);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.lblSequenceFile);
            this.groupBox1.Controls.Add(this.lblCRCSequence);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.lblParameterFile);
            this.groupBox1.Controls.Add(this.lblCRCParameter);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lblTimeoutFile);
            this.groupBox1.Controls.Add(this.lblCRCTimeout);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.lblCommentFile);
            this.groupBox1.Controls.Add(this.lblCRCComment);
            this.groupBox1.Controls.Add(this.lblTestModeCaption);
            this.groupBox1.Controls.Add(this.lblTestMode);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.lblSignMode);
            this.groupBox1.Controls.Add(this.label24);
            this.groupBox1.Controls.Add(this.lblCertificateMode);
            this.groupBox1.Location = new System.Drawing.Point(12, 58);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 200);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.Text = "Setting Files";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(8, 21);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 18);
            this.label19.TabIndex = 14;
            this.label19.Text = "Group";
            // 
            // lblGroupFile
            // 
            this.lblGroupFile.Location = new System.Drawing.Point(100, 18);
            this.lblGroupFile.BackColor = System.Drawing.Color.White;
            this.lblGroupFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGroupFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGroupFile.Name = "lblGroupFile";
            this.lblGroupFile.Size = new System.Drawing.Size(340, 21);
            this.lblGroupFile.TabIndex = 15;
            // 
            // lblCRCGroup
            // 
            this.lblCRCGroup.Location = new System.Drawing.Point(446, 18);
            this.lblCRCGroup.BackColor = System.Drawing.Color.White;
            this.lblCRCGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCRCGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCRCGroup.Name = "lblCRCGroup";
            this.lblCRCGroup.Size = new System.Drawing.Size(104, 21);
            this.lblCRCGroup.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 18);
            this.label2.TabIndex = 17;
            this.label2.Text = "System";
            // 
            // lblSystemFile
            // 
            this.lblSystemFile.Location = new System.Drawing.Point(100, 40);
            this.lblSystemFile.BackColor = System.Drawing.Color.White;
            this.lblSystemFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSystemFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSystemFile.Name = "lblSystemFile";
            this.lblSystemFile.Size = new System.Drawing.Size(340, 21);
            this.lblSystemFile.TabIndex = 18;
            // 
            // lblCRCSystem
            // 
            this.lblCRCSystem.Location = new System.Drawing.Point(446, 40);
            this.lblCRCSystem.BackColor = System.Drawing.Color.White;
            this.lblCRCSystem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCRCSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCRCSystem.Name = "lblCRCSystem";
            this.lblCRCSystem.Size = new System.Drawing.Size(104, 21);
            this.lblCRCSystem.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 18);
            this.label8.TabIndex = 20;
            this.label8.Text = "Sequence";
            // 
            // lblSequenceFile
            // 
            this.lblSequenceFile.Location = new System.Drawing.Point(100, 62);
            this.lblSequenceFile.BackColor = System.Drawing.Color.White;
            this.lblSequenceFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSequenceFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSequenceFile.Name = "lblSequenceFile";
            this.lblSequenceFile.Size = new System.Drawing.Size(340, 21);
            this.lblSequenceFile.TabIndex = 21;
            // 
            // lblCRCSequence
            // 
            this.lblCRCSequence.Location = new System.Drawing.Point(446, 62);
            this.lblCRCSequence.BackColor = System.Drawing.Color.White;
            this.lblCRCSequence.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCRCSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCRCSequence.Name = "lblCRCSequence";
            this.lblCRCSequence.Size = new System.Drawing.Size(104, 21);
            this.lblCRCSequence.TabIndex = 22;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 87);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(90, 18);
            this.label18.TabIndex = 23;
            this.label18.Text = "Parameter";
            // 
            // lblParameterFile
            // 
            this.lblParameterFile.Location = new System.Drawing.Point(100, 84);
            this.lblParameterFile.BackColor = System.Drawing.Color.White;
            this.lblParameterFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblParameterFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblParameterFile.Name = "lblParameterFile";
            this.lblParameterFile.Size = new System.Drawing.Size(340, 21);
            this.lblParameterFile.TabIndex = 24;
            // 
            // lblCRCParameter
            // 
            this.lblCRCParameter.Location = new System.Drawing.Point(446, 84);
            this.lblCRCParameter.BackColor = System.Drawing.Color.White;
            this.lblCRCParameter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCRCParameter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCRCParameter.Name = "lblCRCParameter";
            this.lblCRCParameter.Size = new System.Drawing.Size(104, 21);
            this.lblCRCParameter.TabIndex = 25;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 109);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 18);
            this.label7.TabIndex = 26;
            this.label7.Text = "Timeout";
            // 
            // lblTimeoutFile
            // 
            this.lblTimeoutFile.Location = new System.Drawing.Point(100, 106);
            this.lblTimeoutFile.BackColor = System.Drawing.Color.White;
            this.lblTimeoutFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTimeoutFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTimeoutFile.Name = "lblTimeoutFile";
            this.lblTimeoutFile.Size = new System.Drawing.Size(340, 21);
            this.lblTimeoutFile.TabIndex = 27;
            // 
            // lblCRCTimeout
            // 
            this.lblCRCTimeout.Location = new System.Drawing.Point(446, 106);
            this.lblCRCTimeout.BackColor = System.Drawing.Color.White;
            this.lblCRCTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCRCTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCRCTimeout.Name = "lblCRCTimeout";
            this.lblCRCTimeout.Size = new System.Drawing.Size(104, 21);
            this.lblCRCTimeout.TabIndex = 28;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 131);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(90, 18);
            this.label22.TabIndex = 29;
            this.label22.Text = "Comment File";
            // 
            // lblCommentFile
            // 
            this.lblCommentFile.Location = new System.Drawing.Point(100, 128);
            this.lblCommentFile.BackColor = System.Drawing.Color.White;
            this.lblCommentFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCommentFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCommentFile.Name = "lblCommentFile";
            this.lblCommentFile.Size = new System.Drawing.Size(340, 21);
            this.lblCommentFile.TabIndex = 30;
            // 
            // lblCRCComment
            // 
            this.lblCRCComment.Location = new System.Drawing.Point(446, 128);
            this.lblCRCComment.BackColor = System.Drawing.Color.White;
            this.lblCRCComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCRCComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCRCComment.Name = "lblCRCComment";
            this.lblCRCComment.Size = new System.Drawing.Size(104, 21);
            this.lblCRCComment.TabIndex = 31;
            // 
            // lblTestModeCaption
            // 
            this.lblTestModeCaption.Location = new System.Drawing.Point(8, 153);
            this.lblTestModeCaption.Name = "lblTestModeCaption";
            this.lblTestModeCaption.Size = new System.Drawing.Size(90, 18);
            this.lblTestModeCaption.TabIndex = 32;
            this.lblTestModeCaption.Text = "Test Mode";
            // 
            // lblTestMode
            // 
            this.lblTestMode.Location = new System.Drawing.Point(100, 150);
            this.lblTestMode.BackColor = System.Drawing.Color.White;
            this.lblTestMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTestMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTestMode.Name = "lblTestMode";
            this.lblTestMode.Size = new System.Drawing.Size(120, 21);
            this.lblTestMode.TabIndex = 33;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(226, 153);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 18);
            this.label21.TabIndex = 34;
            this.label21.Text = "Sign Mode";
            // 
            // lblSignMode
            // 
            this.lblSignMode.Location = new System.Drawing.Point(296, 150);
            this.lblSignMode.BackColor = System.Drawing.Color.White;
            this.lblSignMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSignMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSignMode.Name = "lblSignMode";
            this.lblSignMode.Size = new System.Drawing.Size(120, 21);
            this.lblSignMode.TabIndex = 35;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 175);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 18);
            this.label24.TabIndex = 36;
            this.label24.Text = "Certificate";
            // 
            // lblCertificateMode
            // 
            this.lblCertificateMode.Location = new System.Drawing.Point(100, 172);
            this.lblCertificateMode.BackColor = System.Drawing.Color.White;
            this.lblCertificateMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCertificateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCertificateMode.Name = "lblCertificateMode";
            this.lblCertificateMode.Size = new System.Drawing.Size(120, 21);
            this.lblCertificateMode.TabIndex = 37;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblTestCountTotal);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblTestCountOK);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblTestCountNG);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblTestCountSTOP);
            this.panel1.Location = new System.Drawing.Point(580, 58);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 200);
            this.panel1.TabIndex = 38;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 14);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 30);
            this.label3.TabIndex = 39;
            this.label3.Text = "TOTAL";
            // 
            // lblTestCountTotal
            // 
            this.lblTestCountTotal.Location = new System.Drawing.Point(96, 10);
            this.lblTestCountTotal.BackColor = System.Drawing.Color.White;
            this.lblTestCountTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTestCountTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lblTestCountTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTestCountTotal.Name = "lblTestCountTotal";
            this.lblTestCountTotal.Size = new System.Drawing.Size(150, 36);
            this.lblTestCountTotal.TabIndex = 40;
            this.lblTestCountTotal.Text = "0";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 60);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 30);
            this.label4.TabIndex = 41;
            this.label4.Text = "OK";
            // 
            // lblTestCountOK
            // 
            this.lblTestCountOK.Location = new System.Drawing.Point(96, 56);
            this.lblTestCountOK.BackColor = System.Drawing.Color.White;
            this.lblTestCountOK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTestCountOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lblTestCountOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTestCountOK.Name = "lblTestCountOK";
            this.lblTestCountOK.Size = new System.Drawing.Size(150, 36);
            this.lblTestCountOK.TabIndex = 42;
            this.lblTestCountOK.Text = "0";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 106);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 30);
            this.label5.TabIndex = 43;
            this.label5.Text = "NG";
            // 
            // lblTestCountNG
            // 
            this.lblTestCountNG.Location = new System.Drawing.Point(96, 102);
            this.lblTestCountNG.BackColor = System.Drawing.Color.White;
            this.lblTestCountNG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTestCountNG.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lblTestCountNG.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTestCountNG.Name = "lblTestCountNG";
            this.lblTestCountNG.Size = new System.Drawing.Size(150, 36);
            this.lblTestCountNG.TabIndex = 44;
            this.lblTestCountNG.Text = "0";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 152);
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 30);
            this.label6.TabIndex = 45;
            this.label6.Text = "STOP";
            // 
            // lblTestCountSTOP
            // 
            this.lblTestCountSTOP.Location = new System.Drawing.Point(96, 148);
            this.lblTestCountSTOP.BackColor = System.Drawing.Color.White;
            this.lblTestCountSTOP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTestCountSTOP.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.lblTestCountSTOP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTestCountSTOP.Name = "lblTestCountSTOP";
            this.lblTestCountSTOP.Size = new System.Drawing.Size(150, 36);
            this.lblTestCountSTOP.TabIndex = 46;
            this.lblTestCountSTOP.Text = "0";
            // 
            // pnlInfo
            // 
            this.pnlInfo.Controls.Add(this.label35);
            this.pnlInfo.Controls.Add(this.lblPCName);
            this.pnlInfo.Controls.Add(this.label29);
            this.pnlInfo.Controls.Add(this.lblLineNumber);
            this.pnlInfo.Controls.Add(this.label32);
            this.pnlInfo.Controls.Add(this.lblEUTAnechoicBoxNumber);
            this.pnlInfo.Controls.Add(this.label50);
            this.pnlInfo.Controls.Add(this.lblMacAddressAP);
            this.pnlInfo.Controls.Add(this.label52);
            this.pnlInfo.Controls.Add(this.lblMacAddressPC);
            this.pnlInfo.Controls.Add(this.label34);
            this.pnlInfo.Controls.Add(this.lblHsmServerAddress);
            this.pnlInfo.Controls.Add(this.label20);
            this.pnlInfo.Controls.Add(this.lblSmtpFirst);
            this.pnlInfo.Controls.Add(this.label54);
            this.pnlInfo.Controls.Add(this.lblSmtpSecond);
            this.pnlInfo.Controls.Add(this.label23);
            this.pnlInfo.Controls.Add(this.lblSsid);
            this.pnlInfo.Controls.Add(this.label42);
            this.pnlInfo.Controls.Add(this.lblChannel);
            this.pnlInfo.Controls.Add(this.label31);
            this.pnlInfo.Controls.Add(this.lblComment);
            this.pnlInfo.Controls.Add(this.label25);
            this.pnlInfo.Controls.Add(this.lblCommentRemark);
            this.pnlInfo.Controls.Add(this.label48);
            this.pnlInfo.Controls.Add(this.lblMacAddressCTR);
            this.pnlInfo.Controls.Add(this.label44);
            this.pnlInfo.Controls.Add(this.lblSerialNo);
            this.pnlInfo.Controls.Add(this.label27);
            this.pnlInfo.Controls.Add(this.lblDeviceID);
            this.pnlInfo.Controls.Add(this.label39);
            this.pnlInfo.Controls.Add(this.lblPlatform);
            this.pnlInfo.Controls.Add(this.label15);
            this.pnlInfo.Controls.Add(this.lblRegion);
            this.pnlInfo.Controls.Add(this.label17);
            this.pnlInfo.Controls.Add(this.lblMACAddress);
            this.pnlInfo.Controls.Add(this.label11);
            this.pnlInfo.Controls.Add(this.lblFirmwareType);
            this.pnlInfo.Controls.Add(this.label12);
            this.pnlInfo.Controls.Add(this.lblFirmwareVersion);
            this.pnlInfo.Controls.Add(this.label13);
            this.pnlInfo.Controls.Add(this.lblModuleID);
            this.pnlInfo.Location = new System.Drawing.Point(848, 58);
            this.pnlInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(564, 200);
            this.pnlInfo.TabIndex = 47;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(4, 4);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(86, 15);
            this.label35.TabIndex = 48;
            this.label35.Text = "PC Name";
            // 
            // lblPCName
            // 
            this.lblPCName.Location = new System.Drawing.Point(92, 3);
            this.lblPCName.BackColor = System.Drawing.Color.White;
            this.lblPCName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPCName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPCName.Name = "lblPCName";
            this.lblPCName.Size = new System.Drawing.Size(188, 17);
            this.lblPCName.TabIndex = 49;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(4, 22);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(86, 15);
            this.label29.TabIndex = 50;
            this.label29.Text = "Line No.";
            // 
            // lblLineNumber
            // 
            this.lblLineNumber.Location = new System.Drawing.Point(92, 21);
            this.lblLineNumber.BackColor = System.Drawing.Color.White;
            this.lblLineNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLineNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLineNumber.Name = "lblLineNumber";
            this.lblLineNumber.Size = new System.Drawing.Size(188, 17);
            this.lblLineNumber.TabIndex = 51;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(4, 40);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(86, 15);
            this.label32.TabIndex = 52;
            this.label32.Text = "EUT Box No.";
            // 
            // lblEUTAnechoicBoxNumber
            // 
            this.lblEUTAnechoicBoxNumber.Location = new System.Drawing.Point(92, 39);
            this.lblEUTAnechoicBoxNumber.BackColor = System.Drawing.Color.White;
            this.lblEUTAnechoicBoxNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEUTAnechoicBoxNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEUTAnechoicBoxNumber.Name = "lblEUTAnechoicBoxNumber";
            this.lblEUTAnechoicBoxNumber.Size = new System.Drawing.Size(188, 17);
            this.lblEUTAnechoicBoxNumber.TabIndex = 53;
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(4, 58);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(86, 15);
            this.label50.TabIndex = 54;
            this.label50.Text = "MAC (AP)";
            // 
            // lblMacAddressAP
            // 
            this.lblMacAddressAP.Location = new System.Drawing.Point(92, 57);
            this.lblMacAddressAP.BackColor = System.Drawing.Color.White;
            this.lblMacAddressAP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMacAddressAP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMacAddressAP.Name = "lblMacAddressAP";
            this.lblMacAddressAP.Size = new System.Drawing.Size(188, 17);
            this.lblMacAddressAP.TabIndex = 55;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(4, 76);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(86, 15);
            this.label52.TabIndex = 56;
            this.label52.Text = "MAC (PC)";
            // 
            // lblMacAddressPC
            // 
            this.lblMacAddressPC.Location = new System.Drawing.Point(92, 75);
            this.lblMacAddressPC.BackColor = System.Drawing.Color.White;
            this.lblMacAddressPC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMacAddressPC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMacAddressPC.Name = "lblMacAddressPC";
            this.lblMacAddressPC.Size = new System.Drawing.Size(188, 17);
            this.lblMacAddressPC.TabIndex = 57;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(4, 94);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(86, 15);
            this.label34.TabIndex = 58;
            this.label34.Text = "HSM Server";
            // 
            // lblHsmServerAddress
            // 
            this.lblHsmServerAddress.Location = new System.Drawing.Point(92, 93);
            this.lblHsmServerAddress.BackColor = System.Drawing.Color.White;
            this.lblHsmServerAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblHsmServerAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHsmServerAddress.Name = "lblHsmServerAddress";
            this.lblHsmServerAddress.Size = new System.Drawing.Size(188, 17);
            this.lblHsmServerAddress.TabIndex = 59;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(4, 112);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(86, 15);
            this.label20.TabIndex = 60;
            this.label20.Text = "SMTP 1";
            // 
            // lblSmtpFirst
            // 
            this.lblSmtpFirst.Location = new System.Drawing.Point(92, 111);
            this.lblSmtpFirst.BackColor = System.Drawing.Color.White;
            this.lblSmtpFirst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSmtpFirst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSmtpFirst.Name = "lblSmtpFirst";
            this.lblSmtpFirst.Size = new System.Drawing.Size(188, 17);
            this.lblSmtpFirst.TabIndex = 61;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(4, 130);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(86, 15);
            this.label54.TabIndex = 62;
            this.label54.Text = "SMTP 2";
            // 
            // lblSmtpSecond
            // 
            this.lblSmtpSecond.Location = new System.Drawing.Point(92, 129);
            this.lblSmtpSecond.BackColor = System.Drawing.Color.White;
            this.lblSmtpSecond.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSmtpSecond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSmtpSecond.Name = "lblSmtpSecond";
            this.lblSmtpSecond.Size = new System.Drawing.Size(188, 17);
            this.lblSmtpSecond.TabIndex = 63;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(4, 148);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(86, 15);
            this.label23.TabIndex = 64;
            this.label23.Text = "SSID";
            // 
            // lblSsid
            // 
            this.lblSsid.Location = new System.Drawing.Point(92, 147);
            this.lblSsid.BackColor = System.Drawing.Color.White;
            this.lblSsid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSsid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSsid.Name = "lblSsid";
            this.lblSsid.Size = new System.Drawing.Size(188, 17);
            this.lblSsid.TabIndex = 65;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(4, 166);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(86, 15);
            this.label42.TabIndex = 66;
            this.label42.Text = "Channel";
            // 
            // lblChannel
            // 
            this.lblChannel.Location = new System.Drawing.Point(92, 165);
            this.lblChannel.BackColor = System.Drawing.Color.White;
            this.lblChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(188, 17);
            this.lblChannel.TabIndex = 67;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(4, 184);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(86, 15);
            this.label31.TabIndex = 68;
            this.label31.Text = "Comment";
            // 
            // lblComment
            // 
            this.lblComment.Location = new System.Drawing.Point(92, 183);
            this.lblComment.BackColor = System.Drawing.Color.White;
            this.lblComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(188, 17);
            this.lblComment.TabIndex = 69;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(286, 4);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(86, 15);
            this.label25.TabIndex = 70;
            this.label25.Text = "Remark";
            // 
            // lblCommentRemark
            // 
            this.lblCommentRemark.Location = new System.Drawing.Point(374, 3);
            this.lblCommentRemark.BackColor = System.Drawing.Color.White;
            this.lblCommentRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCommentRemark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCommentRemark.Name = "lblCommentRemark";
            this.lblCommentRemark.Size = new System.Drawing.Size(188, 17);
            this.lblCommentRemark.TabIndex = 71;
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(286, 22);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(86, 15);
            this.label48.TabIndex = 72;
            this.label48.Text = "MAC (Device)";
            // 
            // lblMacAddressCTR
            // 
            this.lblMacAddressCTR.Location = new System.Drawing.Point(374, 21);
            this.lblMacAddressCTR.BackColor = System.Drawing.Color.White;
            this.lblMacAddressCTR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMacAddressCTR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMacAddressCTR.Name = "lblMacAddressCTR";
            this.lblMacAddressCTR.Size = new System.Drawing.Size(188, 17);
            this.lblMacAddressCTR.TabIndex = 73;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(286, 40);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(86, 15);
            this.label44.TabIndex = 74;
            this.label44.Text = "Serial No.";
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.Location = new System.Drawing.Point(374, 39);
            this.lblSerialNo.BackColor = System.Drawing.Color.White;
            this.lblSerialNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSerialNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new System.Drawing.Size(188, 17);
            this.lblSerialNo.TabIndex = 75;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(286, 58);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(86, 15);
            this.label27.TabIndex = 76;
            this.label27.Text = "Device ID";
            // 
            // lblDeviceID
            // 
            this.lblDeviceID.Location = new System.Drawing.Point(374, 57);
            this.lblDeviceID.BackColor = System.Drawing.Color.White;
            this.lblDeviceID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeviceID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDeviceID.Name = "lblDeviceID";
            this.lblDeviceID.Size = new System.Drawing.Size(188, 17);
            this.lblDeviceID.TabIndex = 77;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(286, 76);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(86, 15);
            this.label39.TabIndex = 78;
            this.label39.Text = "Platform";
            // 
            // lblPlatform
            // 
            this.lblPlatform.Location = new System.Drawing.Point(374, 75);
            this.lblPlatform.BackColor = System.Drawing.Color.White;
            this.lblPlatform.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPlatform.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPlatform.Name = "lblPlatform";
            this.lblPlatform.Size = new System.Drawing.Size(188, 17);
            this.lblPlatform.TabIndex = 79;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(286, 94);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(86, 15);
            this.label15.TabIndex = 80;
            this.label15.Text = "Region";
            // 
            // lblRegion
            // 
            this.lblRegion.Location = new System.Drawing.Point(374, 93);
            this.lblRegion.BackColor = System.Drawing.Color.White;
            this.lblRegion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(188, 17);
            this.lblRegion.TabIndex = 81;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(286, 112);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(86, 15);
            this.label17.TabIndex = 82;
            this.label17.Text = "MAC Address";
            // 
            // lblMACAddress
            // 
            this.lblMACAddress.Location = new System.Drawing.Point(374, 111);
            this.lblMACAddress.BackColor = System.Drawing.Color.White;
            this.lblMACAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMACAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMACAddress.Name = "lblMACAddress";
            this.lblMACAddress.Size = new System.Drawing.Size(188, 17);
            this.lblMACAddress.TabIndex = 83;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(286, 130);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 15);
            this.label11.TabIndex = 84;
            this.label11.Text = "Firmware Type";
            // 
            // lblFirmwareType
            // 
            this.lblFirmwareType.Location = new System.Drawing.Point(374, 129);
            this.lblFirmwareType.BackColor = System.Drawing.Color.White;
            this.lblFirmwareType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFirmwareType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFirmwareType.Name = "lblFirmwareType";
            this.lblFirmwareType.Size = new System.Drawing.Size(188, 17);
            this.lblFirmwareType.TabIndex = 85;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(286, 148);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(86, 15);
            this.label12.TabIndex = 86;
            this.label12.Text = "Firmware Ver.";
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.Location = new System.Drawing.Point(374, 147);
            this.lblFirmwareVersion.BackColor = System.Drawing.Color.White;
            this.lblFirmwareVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new System.Drawing.Size(188, 17);
            this.lblFirmwareVersion.TabIndex = 87;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(286, 166);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(86, 15);
            this.label13.TabIndex = 88;
            this.label13.Text = "Module ID";
            // 
            // lblModuleID
            // 
            this.lblModuleID.Location = new System.Drawing.Point(374, 165);
            this.lblModuleID.BackColor = System.Drawing.Color.White;
            this.lblModuleID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblModuleID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModuleID.Name = "lblModuleID";
            this.lblModuleID.Size = new System.Drawing.Size(188, 17);
            this.lblModuleID.TabIndex = 89;
            // 
            // tlpResultStatus
            // 
            this.tlpResultStatus.BackColor = System.Drawing.Color.White;
            this.tlpResultStatus.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tlpResultStatus.ColumnCount = 4;
            this.tlpResultStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlpResultStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.tlpResultStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpResultStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpResultStatus.Controls.Add(this.label1, 0, 0);
            this.tlpResultStatus.Controls.Add(this.label10, 1, 0);
            this.tlpResultStatus.Controls.Add(this.label14, 2, 0);
            this.tlpResultStatus.Controls.Add(this.label16, 3, 0);
            this.tlpResultStatus.Controls.Add(this.lblNo_0, 0, 1);
            this.tlpResultStatus.Controls.Add(this.lblName_0, 1, 1);
            this.tlpResultStatus.Controls.Add(this.lblNo_1, 0, 2);
            this.tlpResultStatus.Controls.Add(this.lblName_1, 1, 2);
            this.tlpResultStatus.Controls.Add(this.lblNo_2, 0, 3);
            this.tlpResultStatus.Controls.Add(this.lblName_2, 1, 3);
            this.tlpResultStatus.Controls.Add(this.lblNo_3, 0, 4);
            this.tlpResultStatus.Controls.Add(this.label40, 1, 4);
            this.tlpResultStatus.Controls.Add(this.lblNo_4, 0, 5);
            this.tlpResultStatus.Controls.Add(this.label45, 1, 5);
            this.tlpResultStatus.Controls.Add(this.lblNo_5, 0, 6);
            this.tlpResultStatus.Controls.Add(this.label46, 1, 6);
            this.tlpResultStatus.Controls.Add(this.lblNo_6, 0, 7);
            this.tlpResultStatus.Controls.Add(this.lblName_8, 1, 7);
            this.tlpResultStatus.Controls.Add(this.lblNo_7, 0, 8);
            this.tlpResultStatus.Controls.Add(this.lblName_16, 1, 8);
            this.tlpResultStatus.Controls.Add(this.lblNo_8, 0, 9);
            this.tlpResultStatus.Controls.Add(this.lblName_18, 1, 9);
            this.tlpResultStatus.Location = new System.Drawing.Point(12, 266);
            this.tlpResultStatus.Name = "tlpResultStatus";
            this.tlpResultStatus.RowCount = 10;
            this.tlpResultStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpResultStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpResultStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpResultStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpResultStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpResultStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpResultStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpResultStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpResultStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpResultStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tlpResultStatus.Size = new System.Drawing.Size(1400, 366);
            this.tlpResultStatus.TabIndex = 90;
            // 
            // lblMiniResult
            // 
            this.lblMiniResult.Location = new System.Drawing.Point(12, 640);
            this.lblMiniResult.BackColor = System.Drawing.Color.White;
            this.lblMiniResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMiniResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold);
            this.lblMiniResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMiniResult.Name = "lblMiniResult";
            this.lblMiniResult.Size = new System.Drawing.Size(200, 170);
            this.lblMiniResult.TabIndex = 91;
            // 
            // pnlMessage
            // 
            this.pnlMessage.Controls.Add(this.txtStatusInfo);
            this.pnlMessage.Controls.Add(this.label37);
            this.pnlMessage.Controls.Add(this.cmbError);
            this.pnlMessage.Location = new System.Drawing.Point(220, 640);
            this.pnlMessage.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(1004, 170);
            this.pnlMessage.TabIndex = 92;
            // 
            // txtStatusInfo
            // 
            this.txtStatusInfo.Location = new System.Drawing.Point(8, 8);
            this.txtStatusInfo.Multiline = true;
            this.txtStatusInfo.ReadOnly = true;
            this.txtStatusInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatusInfo.Name = "txtStatusInfo";
            this.txtStatusInfo.Size = new System.Drawing.Size(988, 122);
            this.txtStatusInfo.TabIndex = 93;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 141);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(50, 18);
            this.label37.TabIndex = 94;
            this.label37.Text = "Error";
            // 
            // cmbError
            // 
            this.cmbError.Location = new System.Drawing.Point(60, 138);
            this.cmbError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbError.FormattingEnabled = true;
            this.cmbError.Name = "cmbError";
            this.cmbError.Size = new System.Drawing.Size(936, 20);
            this.cmbError.TabIndex = 95;
            // 
            // pnlTestButton
            // 
            this.pnlTestButton.Controls.Add(this.btnStartTest);
            this.pnlTestButton.Controls.Add(this.btnTestStop);
            this.pnlTestButton.Location = new System.Drawing.Point(1224, 640);
            this.pnlTestButton.BackColor = System.Drawing.Color.LightSteelBlue;
            this.pnlTestButton.Name = "pnlTestButton";
            this.pnlTestButton.Size = new System.Drawing.Size(188, 170);
            this.pnlTestButton.TabIndex = 96;
            // 
            // btnStartTest
            // 
            this.btnStartTest.Location = new System.Drawing.Point(8, 8);
            this.btnStartTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.btnStartTest.UseVisualStyleBackColor = true;
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new System.Drawing.Size(172, 96);
            this.btnStartTest.TabIndex = 97;
            this.btnStartTest.Text = "Start Test";
            this.btnStartTest.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // btnTestStop
            // 
            this.btnTestStop.Location = new System.Drawing.Point(8, 110);
            this.btnTestStop.Enabled = false;
            this.btnTestStop.UseVisualStyleBackColor = true;
            this.btnTestStop.Name = "btnTestStop";
            this.btnTestStop.Size = new System.Drawing.Size(172, 52);
            this.btnTestStop.TabIndex = 98;
            this.btnTestStop.Text = "Stop Test";
            this.btnTestStop.Click += new System.EventHandler(this.btnTestStop_Click);
            // 
            // pnlBarcode
            // 
            this.pnlBarcode.Controls.Add(this.lblPromptBarcode);
            this.pnlBarcode.Controls.Add(this.label9);
            this.pnlBarcode.Controls.Add(this.txtBarcode);
            this.pnlBarcode.Location = new System.Drawing.Point(412, 330);
            this.pnlBarcode.BackColor = System.Drawing.Color.LightYellow;
            this.pnlBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBarcode.Visible = false;
            this.pnlBarcode.Name = "pnlBarcode";
            this.pnlBarcode.Size = new System.Drawing.Size(600, 150);
            this.pnlBarcode.TabIndex = 99;
            // 
            // lblPromptBarcode
            // 
            this.lblPromptBarcode.Location = new System.Drawing.Point(20, 16);
            this.lblPromptBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.lblPromptBarcode.Name = "lblPromptBarcode";
            this.lblPromptBarcode.Size = new System.Drawing.Size(560, 30);
            this.lblPromptBarcode.TabIndex = 100;
            this.lblPromptBarcode.Text = "Scan the barcode of the device and press Enter.";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(20, 74);
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 24);
            this.label9.TabIndex = 101;
            this.label9.Text = "Barcode";
            // 
            // txtBarcode
            // 
            this.txtBarcode.Location = new System.Drawing.Point(130, 70);
            this.txtBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F);
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.Size = new System.Drawing.Size(450, 30);
            this.txtBarcode.TabIndex = 102;
            // 
            // label1
            // 
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label1.Name = "label1";
            this.label1.TabIndex = 103;
            this.label1.Text = "No.";
            // 
            // label10
            // 
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label10.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label10.Name = "label10";
            this.label10.TabIndex = 104;
            this.label10.Text = "Item";
            // 
            // label14
            // 
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label14.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label14.Name = "label14";
            this.label14.TabIndex = 105;
            this.label14.Text = "Result 1";
            // 
            // label16
            // 
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label16.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label16.Name = "label16";
            this.label16.TabIndex = 106;
            this.label16.Text = "Result 2";
            // 
            // lblNo_0
            // 
            this.lblNo_0.Margin = new System.Windows.Forms.Padding(0);
            this.lblNo_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNo_0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNo_0.Name = "lblNo_0";
            this.lblNo_0.TabIndex = 107;
            this.lblNo_0.Text = "1";
            // 
            // lblName_0
            // 
            this.lblName_0.Margin = new System.Windows.Forms.Padding(0);
            this.lblName_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName_0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName_0.Name = "lblName_0";
            this.lblName_0.TabIndex = 108;
            this.lblName_0.Text = "Barcode read";
            // 
            // lblNo_1
            // 
            this.lblNo_1.Margin = new System.Windows.Forms.Padding(0);
            this.lblNo_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNo_1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNo_1.Name = "lblNo_1";
            this.lblNo_1.TabIndex = 109;
            this.lblNo_1.Text = "2";
            // 
            // lblName_1
            // 
            this.lblName_1.Margin = new System.Windows.Forms.Padding(0);
            this.lblName_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName_1.Name = "lblName_1";
            this.lblName_1.TabIndex = 110;
            this.lblName_1.Text = "TCP connect wait";
            // 
            // lblNo_2
            // 
            this.lblNo_2.Margin = new System.Windows.Forms.Padding(0);
            this.lblNo_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNo_2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNo_2.Name = "lblNo_2";
            this.lblNo_2.TabIndex = 111;
            this.lblNo_2.Text = "3";
            // 
            // lblName_2
            // 
            this.lblName_2.Margin = new System.Windows.Forms.Padding(0);
            this.lblName_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName_2.Name = "lblName_2";
            this.lblName_2.TabIndex = 112;
            this.lblName_2.Text = "Device connect / read";
            // 
            // lblNo_3
            // 
            this.lblNo_3.Margin = new System.Windows.Forms.Padding(0);
            this.lblNo_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNo_3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNo_3.Name = "lblNo_3";
            this.lblNo_3.TabIndex = 113;
            this.lblNo_3.Text = "4";
            // 
            // label40
            // 
            this.label40.Margin = new System.Windows.Forms.Padding(0);
            this.label40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label40.Name = "label40";
            this.label40.TabIndex = 114;
            this.label40.Text = "Serial number / comment write";
            // 
            // lblNo_4
            // 
            this.lblNo_4.Margin = new System.Windows.Forms.Padding(0);
            this.lblNo_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNo_4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNo_4.Name = "lblNo_4";
            this.lblNo_4.TabIndex = 115;
            this.lblNo_4.Text = "5";
            // 
            // label45
            // 
            this.label45.Margin = new System.Windows.Forms.Padding(0);
            this.label45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label45.Name = "label45";
            this.label45.TabIndex = 116;
            this.label45.Text = "Sign body get (Key1 / Key2)";
            // 
            // lblNo_5
            // 
            this.lblNo_5.Margin = new System.Windows.Forms.Padding(0);
            this.lblNo_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNo_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNo_5.Name = "lblNo_5";
            this.lblNo_5.TabIndex = 117;
            this.lblNo_5.Text = "6";
            // 
            // label46
            // 
            this.label46.Margin = new System.Windows.Forms.Padding(0);
            this.label46.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label46.Name = "label46";
            this.label46.TabIndex = 118;
            this.label46.Text = "Signature get (Key1 / Key2)";
            // 
            // lblNo_6
            // 
            this.lblNo_6.Margin = new System.Windows.Forms.Padding(0);
            this.lblNo_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNo_6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNo_6.Name = "lblNo_6";
            this.lblNo_6.TabIndex = 119;
            this.lblNo_6.Text = "7";
            // 
            // lblName_8
            // 
            this.lblName_8.Margin = new System.Windows.Forms.Padding(0);
            this.lblName_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName_8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName_8.Name = "lblName_8";
            this.lblName_8.TabIndex = 120;
            this.lblName_8.Text = "Signature write (Key1 / Key2)";
            // 
            // lblNo_7
            // 
            this.lblNo_7.Margin = new System.Windows.Forms.Padding(0);
            this.lblNo_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNo_7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNo_7.Name = "lblNo_7";
            this.lblNo_7.TabIndex = 121;
            this.lblNo_7.Text = "8";
            // 
            // lblName_16
            // 
            this.lblName_16.Margin = new System.Windows.Forms.Padding(0);
            this.lblName_16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName_16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName_16.Name = "lblName_16";
            this.lblName_16.TabIndex = 122;
            this.lblName_16.Text = "Signature verify (Key1 / Key2)";
            // 
            // lblNo_8
            // 
            this.lblNo_8.Margin = new System.Windows.Forms.Padding(0);
            this.lblNo_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNo_8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNo_8.Name = "lblNo_8";
            this.lblNo_8.TabIndex = 123;
            this.lblNo_8.Text = "9";
            // 
            // lblName_18
            // 
            this.lblName_18.Margin = new System.Windows.Forms.Padding(0);
            this.lblName_18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName_18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName_18.Name = "lblName_18";
            this.lblName_18.TabIndex = 124;
            this.lblName_18.Text = "Data list send (Route1 / Route2)";
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(1424, 829);
            this.Controls.Add(this.pnlBarcode);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnDebug);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.panelMesure);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.tlpResultStatus);
            this.Controls.Add(this.lblMiniResult);
            this.Controls.Add(this.pnlMessage);
            this.Controls.Add(this.pnlTestButton);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ClientSizeChanged += new System.EventHandler(this.FormMain_ClientSizeChanged);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormMain_KeyPress);
            this.panelMesure.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.tlpResultStatus.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            this.pnlMessage.PerformLayout();
            this.pnlTestButton.ResumeLayout(false);
            this.pnlBarcode.ResumeLayout(false);
            this.pnlBarcode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
