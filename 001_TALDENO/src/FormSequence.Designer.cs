namespace TALDENO
{
    partial class FormSequence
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
            this.lblFileNameTitle = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.chkReadBarcode = new System.Windows.Forms.CheckBox();
            this.chkTCPConnectionWait = new System.Windows.Forms.CheckBox();
            this.chkTCPConnectionCTR = new System.Windows.Forms.CheckBox();
            this.chkWriteSerialNumber = new System.Windows.Forms.CheckBox();
            this.chkRequestData = new System.Windows.Forms.CheckBox();
            this.chkGetSign = new System.Windows.Forms.CheckBox();
            this.chkWriteSign = new System.Windows.Forms.CheckBox();
            this.chkValidateSign = new System.Windows.Forms.CheckBox();
            this.chkSendData = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFileNameTitle
            // 
            this.lblFileNameTitle.AutoSize = true;
            this.lblFileNameTitle.Location = new System.Drawing.Point(12, 16);
            this.lblFileNameTitle.Name = "lblFileNameTitle";
            this.lblFileNameTitle.Size = new System.Drawing.Size(53, 12);
            this.lblFileNameTitle.TabIndex = 0;
            this.lblFileNameTitle.Text = "File name";
            // 
            // lblFileName
            // 
            this.lblFileName.BackColor = System.Drawing.Color.White;
            this.lblFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileName.Location = new System.Drawing.Point(80, 12);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(230, 19);
            this.lblFileName.TabIndex = 1;
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkReadBarcode
            // 
            this.chkReadBarcode.AutoSize = true;
            this.chkReadBarcode.Location = new System.Drawing.Point(20, 44);
            this.chkReadBarcode.Name = "chkReadBarcode";
            this.chkReadBarcode.Size = new System.Drawing.Size(93, 16);
            this.chkReadBarcode.TabIndex = 2;
            this.chkReadBarcode.Text = "Barcode read";
            this.chkReadBarcode.UseVisualStyleBackColor = true;
            // 
            // chkTCPConnectionWait
            // 
            this.chkTCPConnectionWait.AutoSize = true;
            this.chkTCPConnectionWait.Location = new System.Drawing.Point(20, 68);
            this.chkTCPConnectionWait.Name = "chkTCPConnectionWait";
            this.chkTCPConnectionWait.Size = new System.Drawing.Size(117, 16);
            this.chkTCPConnectionWait.TabIndex = 3;
            this.chkTCPConnectionWait.Text = "TCP connect wait";
            this.chkTCPConnectionWait.UseVisualStyleBackColor = true;
            // 
            // chkTCPConnectionCTR
            // 
            this.chkTCPConnectionCTR.AutoSize = true;
            this.chkTCPConnectionCTR.Location = new System.Drawing.Point(20, 92);
            this.chkTCPConnectionCTR.Name = "chkTCPConnectionCTR";
            this.chkTCPConnectionCTR.Size = new System.Drawing.Size(147, 16);
            this.chkTCPConnectionCTR.TabIndex = 4;
            this.chkTCPConnectionCTR.Text = "Device connect / read";
            this.chkTCPConnectionCTR.UseVisualStyleBackColor = true;
            // 
            // chkWriteSerialNumber
            // 
            this.chkWriteSerialNumber.AutoSize = true;
            this.chkWriteSerialNumber.Location = new System.Drawing.Point(20, 116);
            this.chkWriteSerialNumber.Name = "chkWriteSerialNumber";
            this.chkWriteSerialNumber.Size = new System.Drawing.Size(135, 16);
            this.chkWriteSerialNumber.TabIndex = 5;
            this.chkWriteSerialNumber.Text = "Serial number write";
            this.chkWriteSerialNumber.UseVisualStyleBackColor = true;
            // 
            // chkRequestData
            // 
            this.chkRequestData.AutoSize = true;
            this.chkRequestData.Location = new System.Drawing.Point(20, 140);
            this.chkRequestData.Name = "chkRequestData";
            this.chkRequestData.Size = new System.Drawing.Size(99, 16);
            this.chkRequestData.TabIndex = 6;
            this.chkRequestData.Text = "Sign body get";
            this.chkRequestData.UseVisualStyleBackColor = true;
            // 
            // chkGetSign
            // 
            this.chkGetSign.AutoSize = true;
            this.chkGetSign.Location = new System.Drawing.Point(20, 164);
            this.chkGetSign.Name = "chkGetSign";
            this.chkGetSign.Size = new System.Drawing.Size(99, 16);
            this.chkGetSign.TabIndex = 7;
            this.chkGetSign.Text = "Signature get";
            this.chkGetSign.UseVisualStyleBackColor = true;
            // 
            // chkWriteSign
            // 
            this.chkWriteSign.AutoSize = true;
            this.chkWriteSign.Location = new System.Drawing.Point(20, 188);
            this.chkWriteSign.Name = "chkWriteSign";
            this.chkWriteSign.Size = new System.Drawing.Size(111, 16);
            this.chkWriteSign.TabIndex = 8;
            this.chkWriteSign.Text = "Signature write";
            this.chkWriteSign.UseVisualStyleBackColor = true;
            // 
            // chkValidateSign
            // 
            this.chkValidateSign.AutoSize = true;
            this.chkValidateSign.Location = new System.Drawing.Point(20, 212);
            this.chkValidateSign.Name = "chkValidateSign";
            this.chkValidateSign.Size = new System.Drawing.Size(117, 16);
            this.chkValidateSign.TabIndex = 9;
            this.chkValidateSign.Text = "Signature verify";
            this.chkValidateSign.UseVisualStyleBackColor = true;
            // 
            // chkSendData
            // 
            this.chkSendData.AutoSize = true;
            this.chkSendData.Location = new System.Drawing.Point(20, 236);
            this.chkSendData.Name = "chkSendData";
            this.chkSendData.Size = new System.Drawing.Size(105, 16);
            this.chkSendData.TabIndex = 10;
            this.chkSendData.Text = "Data list send";
            this.chkSendData.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(154, 268);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(235, 268);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormSequence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(324, 303);
            this.Controls.Add(this.lblFileNameTitle);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.chkReadBarcode);
            this.Controls.Add(this.chkTCPConnectionWait);
            this.Controls.Add(this.chkTCPConnectionCTR);
            this.Controls.Add(this.chkWriteSerialNumber);
            this.Controls.Add(this.chkRequestData);
            this.Controls.Add(this.chkGetSign);
            this.Controls.Add(this.chkWriteSign);
            this.Controls.Add(this.chkValidateSign);
            this.Controls.Add(this.chkSendData);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSequence";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sequence";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFileNameTitle;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.CheckBox chkReadBarcode;
        private System.Windows.Forms.CheckBox chkTCPConnectionWait;
        private System.Windows.Forms.CheckBox chkTCPConnectionCTR;
        private System.Windows.Forms.CheckBox chkWriteSerialNumber;
        private System.Windows.Forms.CheckBox chkRequestData;
        private System.Windows.Forms.CheckBox chkGetSign;
        private System.Windows.Forms.CheckBox chkWriteSign;
        private System.Windows.Forms.CheckBox chkValidateSign;
        private System.Windows.Forms.CheckBox chkSendData;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
