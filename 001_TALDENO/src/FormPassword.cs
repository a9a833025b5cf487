/*
 * Shows a password prompt that compares the typed text with the FILE_SETTING_PASSWORD application
 * setting and reports the outcome through IsPasswordOK. The OK button closes with DialogResult.OK
 * whether or not the password matched, so callers must read IsPasswordOK rather than rely on the
 * dialog result.
 */
using System;
using System.Windows.Forms;

namespace TALDENO
{
    /// <summary>
    /// ファイル設定変更用パスワード入力画面
    /// </summary>
    public partial class FormPassword : ZenneLin.CalteviaForm
    {
        private bool isPasswordOK = false;

        /// <summary>
        /// OK押下時にパスワードが一致していれば true
        /// </summary>
        public bool IsPasswordOK
        {
            get { return isPasswordOK; }
        }

        public FormPassword()
        {
            InitializeComponent();
        }

        #region ***** event *****
        private void btnOK_Click(object sender, EventArgs e)
        {
            // App.config のパスワードと比較
            string password = System.Configuration.ConfigurationSettings.AppSettings["FILE_SETTING_PASSWORD"];
            // A missing key gives null, and then every entry fails, including an empty box.
            isPasswordOK = (password != null && txtPassword.Text == password);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears an earlier success so that a reused instance reports false after Cancel.
            isPasswordOK = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
