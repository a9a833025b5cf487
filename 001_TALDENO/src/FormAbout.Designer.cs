using TALDENO.Properties;

namespace TALDENO
{
    partial class FormAbout
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
{
   System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
   this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
   this.logoPictureBox = new System.Windows.Forms.PictureBox();
   this.labelProductName = new System.Windows.Forms.Label();
   this.labelVersion = new System.Windows.Forms.Label();
   this.labelCopyright = new System.Windows.Forms.Label();
   this.labelCompanyName = new System.Windows.Forms.Label();
   this.textBoxDescription = new System.Windows.Forms.TextBox();
   this.okButton = new System.Windows.Forms.Button();
   this.tableLayoutPanel.SuspendLayout();
   ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
   this.SuspendLayout();
   this.tableLayoutPanel.AccessibleDescription = null;
   this.tableLayoutPanel.AccessibleName = null;
   resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
   this.tableLayoutPanel.BackgroundImage = null;
   this.tableLayoutPanel.Controls.Add(this.logoPictureBox, 0, 0);
   this.tableLayoutPanel.Controls.Add(this.labelProductName, 1, 0);
   this.tableLayoutPanel.Controls.Add(this.labelVersion, 1, 1);
   this.tableLayoutPanel.Controls.Add(this.labelCopyright, 1, 2);
   this.tableLayoutPanel.Controls.Add(this.labelCompanyName, 1, 3);
   this.tableLayoutPanel.Controls.Add(this.textBoxDescription, 1, 4);
   this.tableLayoutPanel.Controls.Add(this.okButton, 1, 5);
   this.tableLayoutPanel.Font = null;
   this.tableLayoutPanel.Name = "tableLayoutPanel";
   this.logoPictureBox.AccessibleDescription = null;
   this.logoPictureBox.AccessibleName = null;
   resources.ApplyResources(this.logoPictureBox, "logoPictureBox");
   this.logoPictureBox.BackgroundImage = null;
   this.logoPictureBox.Font = null;
   this.logoPictureBox.ImageLocation = null;
   this.logoPictureBox.Name = "logoPictureBox";
   this.tableLayoutPanel.SetRowSpan(this.logoPictureBox, 6);
   this.logoPictureBox.TabStop = false;
   this.labelProductName.AccessibleDescription = null;
   this.labelProductName.AccessibleName = null;
   resources.ApplyResources(this.labelProductName, "labelProductName");
   this.labelProductName.MaximumSize = new System.Drawing.Size(0, 16);
   this.labelProductName.Name = "labelProductName";
   this.labelVersion.AccessibleDescription = null;
   this.labelVersion.AccessibleName = null;
   resources.ApplyResources(this.labelVersion, "labelVersion");
   this.labelVersion.MaximumSize = new System.Drawing.Size(0, 16);
   this.labelVersion.Name = "labelVersion";
   this.labelCopyright.AccessibleDescription = null;
   this.labelCopyright.AccessibleName = null;
   resources.ApplyResources(this.labelCopyright, "labelCopyright");
   this.labelCopyright.MaximumSize = new System.Drawing.Size(0, 16);
   this.labelCopyright.Name = "labelCopyright";
   this.labelCompanyName.AccessibleDescription = null;
   this.labelCompanyName.AccessibleName = null;
   resources.ApplyResources(this.labelCompanyName, "labelCompanyName");
   this.labelCompanyName.MaximumSize = new System.Drawing.Size(0, 16);
   this.labelCompanyName.Name = "labelCompanyName";
   this.textBoxDescription.AccessibleDescription = null;
   this.textBoxDescription.AccessibleName = null;
   resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
   this.textBoxDescription.BackgroundImage = null;
   this.textBoxDescription.Name = "textBoxDescription";
   this.textBoxDescription.ReadOnly = true;
   this.textBoxDescription.TabStop = false;
   this.okButton.AccessibleDescription = null;
   this.okButton.AccessibleName = null;
   resources.ApplyResources(this.okButton, "okButton");
   this.okButton.BackgroundImage = null;
   this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
   this.okButton.Name = "okButton";
   this.AcceptButton = this.okButton;
   this.AccessibleDescription = null;
   this.AccessibleName = null;
   resources.ApplyResources(this, "$this");
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.BackgroundImage = null;
   this.Controls.Add(this.tableLayoutPanel);
   this.Font = null;
   this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
   this.Icon = null;
   this.MaximizeBox = false;
   this.MinimizeBox = false;
   this.Name = "FormAbout";
   this.ShowIcon = false;
   this.ShowInTaskbar = false;
   this.tableLayoutPanel.ResumeLayout(false);
   this.tableLayoutPanel.PerformLayout();
   ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
   this.ResumeLayout(false);
}

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Label labelCompanyName;
        private System.Windows.Forms.TextBox textBoxDescription;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label labelVersion;
    }
}
