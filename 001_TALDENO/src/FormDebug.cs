/*
 * Keeps a debug message window alive: a close by the user only hides it, while CloseForm sets the
 * flag before calling Close so the FormClosing handler lets that close through, and then disposes
 * the window.
 */
using System;
using System.Windows.Forms;

namespace TALDENO
{
    /// <summary>
    /// デバッグメッセージ表示画面
    /// </summary>
    public partial class FormDebug : ZenneLin.CalteviaForm
    {
        // true の時だけ本当に閉じる
        private bool isCloseForm = false;

        public FormDebug()
        {
            InitializeComponent();
        }

        #region ***** public method *****
        /// <summary>
        /// 画面を本当に閉じる（メイン画面終了時）
        /// </summary>
        public void CloseForm()
        {
            isCloseForm = true;
            this.Close();
            this.Dispose();
        }
        #endregion

        #region ***** event *****
        private void FormDebug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ×ボタンでは閉じずに隠すだけ（デバッグボタンで再表示する）
            if (isCloseForm == false && e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps the window and its text; closes for other reasons, such as
                // system shutdown, are not stopped here.
                e.Cancel = true;
                this.Hide();
            }
        }
        #endregion
    }
}
