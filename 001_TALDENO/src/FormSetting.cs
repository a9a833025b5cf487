/*
 * Edits the application settings object shared through Program.clsMngApp. The constructor loads
 * three text values and the clear-timing enum into the controls. Save writes them back, recomputes
 * the CRC and writes the file at settingApplicationFilePath. The combo box holds the enum's names,
 * so both selecting and parsing go through those name strings.
 */
using System;
using System.Windows.Forms;

namespace TALDENO
{
    /// <summary>
    /// アプリケーション設定画面
    /// </summary>
    public partial class FormSetting : ZenneLin.CalteviaForm
    {
        public FormSetting()
        {
            InitializeComponent();

            SettingApplicationW app = Program.clsMngApp.application;
            txtTraceComment.Text = app.traceComment.get();
            txtTraceCommentRemark.Text = app.traceCommentRemark.get();
            txtAnechoicBoxNumber.Text = app.IDSettingEUTAnechoicBoxNumber.get();

            // 検査数の初期化タイミング
            cmbClearSetting.Items.Clear();
            cmbClearSetting.Items.AddRange(Enum.GetNames(typeof(SettingApplicationW.CLEAR_SETTING)));
            // If the current value has no matching name in the list, nothing is selected.
            cmbClearSetting.SelectedItem = app.ClearSetting.ToString();
        }

        #region ***** event *****
        private void btnSave_Click(object sender, EventArgs e)
        {
            SettingApplicationW app = Program.clsMngApp.application;
            app.traceComment.set(txtTraceComment.Text);
            app.traceCommentRemark.set(txtTraceCommentRemark.Text);
            app.IDSettingEUTAnechoicBoxNumber.set(txtAnechoicBoxNumber.Text);
            // With no selection, ClearSetting keeps its previous value instead of being parsed.
            if (cmbClearSetting.SelectedItem != null)
            {
                app.ClearSetting = (SettingApplicationW.CLEAR_SETTING)Enum.Parse(
                    typeof(SettingApplicationW.CLEAR_SETTING), cmbClearSetting.SelectedItem.ToString());
            }

            // CRC更新後にアプリケーションファイル保存
            app.CRC = app.calcCrc();
            Program.clsMngApp.write<SettingApplicationW>(Program.clsMngApp.settingApplicationFilePath, Program.clsMngApp.application);

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The shared object is left untouched, since values were only copied into the
            // controls.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
