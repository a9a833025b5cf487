/*
 * Edits the step flags of a caller-supplied SettingSequenceW in place. The constructor copies each
 * Sequence flag into a check box, and Save copies them back before asking for a file name through
 * FormInputFileName. Only a Yes from that dialog applies the new name, recomputes the CRC, writes
 * the object under settingGroupFilesDir and closes with OK. Because the object is the caller's
 * own, the flags set by Save stay changed in it even when the name dialog is declined.
 */
using System;
using System.Windows.Forms;

namespace TALDENO
{
    /// <summary>
    /// シーケンスファイル編集画面
    /// </summary>
    public partial class FormSequence : ZenneLin.CalteviaForm
    {
        // 編集対象（呼び出し元のオブジェクトをそのまま編集する）
        private SettingSequenceW setting;

        public FormSequence(SettingSequenceW setting)
        {
            InitializeComponent();

            // Keeps the reference itself, so Save writes into the caller's object rather than into
            // a copy.
            this.setting = setting;
            lblFileName.Text = setting.fileName;
            chkReadBarcode.Checked = setting.Sequence.ReadBarcode;
            chkTCPConnectionWait.Checked = setting.Sequence.TCPConnectionWait;
            chkTCPConnectionCTR.Checked = setting.Sequence.TCPConnectionCTR;
            chkWriteSerialNumber.Checked = setting.Sequence.WriteSerialNumber;
            chkRequestData.Checked = setting.Sequence.RequestData;
            chkGetSign.Checked = setting.Sequence.GetSign;
            chkWriteSign.Checked = setting.Sequence.WriteSign;
            chkValidateSign.Checked = setting.Sequence.ValidateSign;
            chkSendData.Checked = setting.Sequence.SendData;
        }

        #region ***** event *****
        private void btnSave_Click(object sender, EventArgs e)
        {
            setting.Sequence.ReadBarcode = chkReadBarcode.Checked;
            setting.Sequence.TCPConnectionWait = chkTCPConnectionWait.Checked;
            setting.Sequence.TCPConnectionCTR = chkTCPConnectionCTR.Checked;
            setting.Sequence.WriteSerialNumber = chkWriteSerialNumber.Checked;
            setting.Sequence.RequestData = chkRequestData.Checked;
            setting.Sequence.GetSign = chkGetSign.Checked;
            setting.Sequence.WriteSign = chkWriteSign.Checked;
            setting.Sequence.ValidateSign = chkValidateSign.Checked;
            setting.Sequence.SendData = chkSendData.Checked;

            // 新しいファイル名で保存
            FormInputFileName frm = new FormInputFileName(setting.fileName, Program.clsMngApp.extensionSeq);
            // Any result other than Yes leaves this form open with the flags already applied.
            if (frm.ShowDialog() == DialogResult.Yes)
            {
                setting.fileName = frm.NewFileName;
                // Recomputed only after the flags and the name are assigned, so calcCrc reads the
                // final values that are about to be written.
                setting.CRC = setting.calcCrc();
                Program.clsMngApp.write<SettingSequenceW>(Program.clsMngApp.settingGroupFilesDir + "\\" + setting.fileName, setting);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            // The name dialog was shown modally, so it is disposed here explicitly, whether or not
            // Yes was chosen.
            frm.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Also serves as the CancelButton, so Escape behaves the same way and a modal caller
            // sees Cancel.
            this.Close();
        }
        #endregion
    }
}
