namespace TALDENO
{
    partial class FormSetting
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
            this.lblTraceComment = new System.Windows.Forms.Label();
            this.txtTraceComment = new System.Windows.Forms.TextBox();
            this.lblTraceCommentRemark = new System.Windows.Forms.Label();
            this.txtTraceCommentRemark = new System.Windows.Forms.TextBox();
            this.lblAnechoicBoxNumber = new System.Windows.Forms.Label();
            this.txtAnechoicBoxNumber = new System.Windows.Forms.TextBox();
            this.lblClearSetting = new System.Windows.Forms.Label();
            this.cmbClearSetting = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTraceComment
            // 
            this.lblTraceComment.AutoSize = true;
            this.lblTraceComment.Location = new System.Drawing.Point(12, 15);
            this.lblTraceComment.Name = "lblTraceComment";
            this.lblTraceComment.Size = new System.Drawing.Size(83, 12);
            this.lblTraceComment.TabIndex = 0;
            this.lblTraceComment.Text = "Trace comment";
            // 
            // txtTraceComment
            // 
            this.txtTraceComment.Location = new System.Drawing.Point(160, 12);
            this.txtTraceComment.Name = "txtTraceComment";
            this.txtTraceComment.Size = new System.Drawing.Size(300, 19);
            this.txtTraceComment.TabIndex = 1;
            // 
            // lblTraceCommentRemark
            // 
            this.lblTraceCommentRemark.AutoSize = true;
            this.lblTraceCommentRemark.Location = new System.Drawing.Point(12, 40);
            this.lblTraceCommentRemark.Name = "lblTraceCommentRemark";
            this.lblTraceCommentRemark.Size = new System.Drawing.Size(124, 12);
            this.lblTraceCommentRemark.TabIndex = 2;
            this.lblTraceCommentRemark.Text = "Trace comment remark";
            // 
            // txtTraceCommentRemark
            // 
            this.txtTraceCommentRemark.AcceptsReturn = true;
            this.txtTraceCommentRemark.Location = new System.Drawing.Point(160, 37);
            this.txtTraceCommentRemark.Multiline = true;
            this.txtTraceCommentRemark.Name = "txtTraceCommentRemark";
            this.txtTraceCommentRemark.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTraceCommentRemark.Size = new System.Drawing.Size(300, 80);
            this.txtTraceCommentRemark.TabIndex = 3;
            // 
            // lblAnechoicBoxNumber
            // 
            this.lblAnechoicBoxNumber.AutoSize = true;
            this.lblAnechoicBoxNumber.Location = new System.Drawing.Point(12, 126);
            this.lblAnechoicBoxNumber.Name = "lblAnechoicBoxNumber";
            this.lblAnechoicBoxNumber.Size = new System.Drawing.Size(113, 12);
            this.lblAnechoicBoxNumber.TabIndex = 4;
            this.lblAnechoicBoxNumber.Text = "Anechoic box number";
            // 
            // txtAnechoicBoxNumber
            // 
            this.txtAnechoicBoxNumber.Location = new System.Drawing.Point(160, 123);
            this.txtAnechoicBoxNumber.Name = "txtAnechoicBoxNumber";
            this.txtAnechoicBoxNumber.Size = new System.Drawing.Size(300, 19);
            this.txtAnechoicBoxNumber.TabIndex = 5;
            // 
            // lblClearSetting
            // 
            this.lblClearSetting.AutoSize = true;
            this.lblClearSetting.Location = new System.Drawing.Point(12, 151);
            this.lblClearSetting.Name = "lblClearSetting";
            this.lblClearSetting.Size = new System.Drawing.Size(92, 12);
            this.lblClearSetting.TabIndex = 6;
            this.lblClearSetting.Text = "Test count clear";
            // 
            // cmbClearSetting
            // 
            this.cmbClearSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClearSetting.FormattingEnabled = true;
            this.cmbClearSetting.Location = new System.Drawing.Point(160, 148);
            this.cmbClearSetting.Name = "cmbClearSetting";
            this.cmbClearSetting.Size = new System.Drawing.Size(180, 20);
            this.cmbClearSetting.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(304, 182);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(385, 182);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(474, 217);
            this.Controls.Add(this.lblTraceComment);
            this.Controls.Add(this.txtTraceComment);
            this.Controls.Add(this.lblTraceCommentRemark);
            this.Controls.Add(this.txtTraceCommentRemark);
            this.Controls.Add(this.lblAnechoicBoxNumber);
            this.Controls.Add(this.txtAnechoicBoxNumber);
            this.Controls.Add(this.lblClearSetting);
            this.Controls.Add(this.cmbClearSetting);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setting";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTraceComment;
        private System.Windows.Forms.TextBox txtTraceComment;
        private System.Windows.Forms.Label lblTraceCommentRemark;
        private System.Windows.Forms.TextBox txtTraceCommentRemark;
        private System.Windows.Forms.Label lblAnechoicBoxNumber;
        private System.Windows.Forms.TextBox txtAnechoicBoxNumber;
        private System.Windows.Forms.Label lblClearSetting;
        private System.Windows.Forms.ComboBox cmbClearSetting;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
