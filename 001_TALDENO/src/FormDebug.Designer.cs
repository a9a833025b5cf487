namespace TALDENO
{
    partial class FormDebug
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
            this.txtDebugMes = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtDebugMes
            // 
            this.txtDebugMes.BackColor = System.Drawing.SystemColors.Window;
            this.txtDebugMes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDebugMes.Location = new System.Drawing.Point(0, 0);
            this.txtDebugMes.Multiline = true;
            this.txtDebugMes.Name = "txtDebugMes";
            this.txtDebugMes.ReadOnly = true;
            this.txtDebugMes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDebugMes.Size = new System.Drawing.Size(584, 361);
            this.txtDebugMes.TabIndex = 0;
            // 
            // FormDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.txtDebugMes);
            this.Name = "FormDebug";
            this.ShowInTaskbar = false;
            this.Text = "Debug";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDebug_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox txtDebugMes;
    }
}
