/*
 * Shows the timeout setting's file name. On Save it asks for a new name and, if that is answered
 * Yes, writes the setting under that name with a fresh CRC and closes with OK; nothing else of the
 * setting is edited here.
 */
using System;
using System.Windows.Forms;

namespace TALDENO
{
    /// <summary>
    /// タイムアウトファイル編集画面
    /// </summary>
    public partial class FormTimeout : ZenneLin.CalteviaForm
    {
        // 編集対象（呼び出し元のオブジェクトをそのまま編集する）
        private SettingTimeoutW setting;

        /// <summary>
        /// 現在の設定（Program.clsMng.timeout）を編集
        /// </summary>
        public FormTimeout()
            : this(Program.clsMng.timeout)
        {
        }

        public FormTimeout(SettingTimeoutW setting)
        {
            InitializeComponent();

            this.setting = setting;
            lblFileName.Text = setting.fileName;
        }

        #region ***** event *****
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 新しいファイル名で保存
            FormInputFileName frm = new FormInputFileName(setting.fileName, Program.clsMngApp.extensionTimeout);
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                setting.fileName = frm.NewFileName;
                // calcCrc blanks fileName, fileNameInit and CRC while serialising, so the new name
                // set just above does not enter the value.
                setting.CRC = setting.calcCrc();
                Program.clsMngApp.write<SettingTimeoutW>(Program.clsMngApp.settingGroupFilesDir + "\\" + setting.fileName, setting);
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
