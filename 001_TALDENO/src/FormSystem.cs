/*
 * Edits a system setting in place. The form shows its file name, test mode and sign key name. Save
 * copies the two texts back, asks for a new file name and, on Yes, writes the setting with a fresh
 * CRC.
 */
using System;
using System.Windows.Forms;

namespace TALDENO
{
    /// <summary>
    /// システムファイル編集画面
    /// </summary>
    public partial class FormSystem : ZenneLin.CalteviaForm
    {
        // 編集対象（呼び出し元のオブジェクトをそのまま編集する）
        private SettingSystemW setting;

        public FormSystem(SettingSystemW setting)
        {
            InitializeComponent();

            this.setting = setting;
            lblFileName.Text = setting.fileName;
            txtTestMode.Text = setting.testMode.get();
            txtSignKeyName.Text = setting.signKeyName.get();
        }

        #region ***** event *****
        private void btnSave_Click(object sender, EventArgs e)
        {
            // These are copied before the name dialog, so the caller's object holds the new texts
            // even if that dialog is not answered Yes.
            setting.testMode.set(txtTestMode.Text);
            setting.signKeyName.set(txtSignKeyName.Text);

            // 新しいファイル名で保存
            FormInputFileName frm = new FormInputFileName(setting.fileName, Program.clsMngApp.extensionSystem);
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                setting.fileName = frm.NewFileName;
                setting.CRC = setting.calcCrc();
                Program.clsMngApp.write<SettingSystemW>(Program.clsMngApp.settingGroupFilesDir + "\\" + setting.fileName, setting);
                // Only a completed save sets OK; Close alone leaves a modal caller with Cancel.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            frm.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
