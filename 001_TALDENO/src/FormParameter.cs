/*
 * Shows the parameter object's current file name and lets the user save it under a new name. The
 * save path asks for the name with FormInputFileName, then writes the object as a file into the
 * settings group folder.
 */
using System;
using System.Windows.Forms;

namespace TALDENO
{
    /// <summary>
    /// パラメーターファイル編集画面
    /// </summary>
    public partial class FormParameter : ZenneLin.CalteviaForm
    {
        // 編集対象（呼び出し元のオブジェクトをそのまま編集する）
        private SettingParameterW setting;

        /// <summary>
        /// 現在の設定（Program.clsMng.parameter）を編集
        /// </summary>
        public FormParameter()
            : this(Program.clsMng.parameter)
        {
        }

        public FormParameter(SettingParameterW setting)
        {
            InitializeComponent();

            this.setting = setting;
            lblFileName.Text = setting.fileName;
        }

        #region ***** event *****
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 新しいファイル名で保存
            FormInputFileName frm = new FormInputFileName(setting.fileName, Program.clsMngApp.extensionParam);
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                setting.fileName = frm.NewFileName;
                // The CRC is recomputed only after the new file name is set, so the stored
                // checksum matches the object as it is written.
                setting.CRC = setting.calcCrc();
                Program.clsMngApp.write<SettingParameterW>(Program.clsMngApp.settingGroupFilesDir + "\\" + setting.fileName, setting);
                // OK tells the caller that a file was written. The Close button and Esc close
                // without setting OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            // If the name dialog returns anything other than Yes, the setting is left unchanged
            // and this form stays open.
            frm.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
