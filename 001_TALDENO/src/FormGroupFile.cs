/*
 * A settings dialog that edits a working copy of the group settings and the four settings it
 * references (system, sequence, parameter and timeout), kept in clsMngClone and separate from the
 * live Program.clsMng. Editing is locked until the change checkbox passes a password check. The
 * child editor buttons and the file-open buttons replace or change the clone's parts. SaveFile
 * writes the group file, records the last group and module, rebuilds Program.clsMng from disk and
 * writes the application settings. Cancel compares CRC values between the clone and the live
 * settings before closing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

using ZenneLin;
using VelreTra;

namespace TALDENO
{
    public partial class FormGroupFile : CalteviaForm
    {
        /// <summary>
        /// Working settings for this dialog, built by init from Program.clsMngApp; Program.clsMng
        /// is replaced only by SaveFile and the two debug handlers.
        /// </summary>
        ManageSetting clsMngClone;

        /// <summary>
        /// The order matters: controls must exist before init fills them, and init must create the
        /// clone before ModifyAllControl reads clsMngClone.group.fileName.
        /// </summary>
        public FormGroupFile()
        {
            InitializeComponent();

            init(Program.clsMngApp);

            // The designer leaves the box unchecked, so this assignment does not raise
            // CheckedChanged and no password prompt appears at startup.
            this.chkEnableChange.Checked = false;
            ModifyAllControl(false);
        }
        #region ***** private method *****
        /// <summary>
        /// 編集許可の設定
        /// </summary>
        /// <param name="flg">許可する場合はtrue</param>
        private void ModifyAllControl(bool flg)
        {
            this.cmbModule.Enabled = flg;
            this.btnFileOpenGrp.Enabled = flg;
            this.btnFileOpenSystem.Enabled = flg;
            this.btnFileOpenSystemInit.Enabled = flg;
            this.btnSystem.Enabled = flg;
            this.btnFileOpenSequence.Enabled = flg;
            this.btnFileOpenSequenceInit.Enabled = flg;
            this.btnSequence.Enabled = flg;
            this.btnFileOpenParameter.Enabled = flg;
            this.btnFileOpenParameterInit.Enabled = flg;
            this.btnParameter.Enabled = flg;
            this.btnFileOpenTimeOut.Enabled = flg;
            this.btnFileOpenTimeOutInit.Enabled = flg;
            this.btnTimeOut.Enabled = flg;
            this.btnSaveFile.Enabled = flg;
            this.btnOverWriteFile.Enabled = flg; 
            this.btnInitAll.Enabled = flg;
            this.btnInit.Enabled = flg;

            // Even when editing is unlocked, overwrite needs an existing group name;
            // btnSaveFile_Click enables it again once a name has been chosen and saved.
            if (clsMngClone.group.fileName == null || clsMngClone.group.fileName.Length == 0)
                this.btnOverWriteFile.Enabled = false;  
        }



        /// <summary>
        /// Rebuilds the clone, fills the module list and shows the clone's title and file paths; a
        /// label whose file name is empty keeps the text it already had.
        /// </summary>
        private void init(ManageApplication app)
        {
            Program.clsSysLogger.Write("clsManageSetting(clone) called");
            this.clsMngClone = new ManageSetting(app);

            cmbModule.Items.Clear();
            // If several modules share the last module name, the loop keeps going, so the last
            // match stays selected.
            for (int i = 0; i < app.modules.Length; i++)
            {
                cmbModule.Items.Add(app.modules[i].name);
                if (app.modules[i].name == app.application.LastModuleName.get())
                {
                    // 最後に実行したモジュールを設定
                    cmbModule.SelectedIndex = i;
                }
            }
            // When no module name matches the last run module, the first entry is chosen; for
            // example, with modules A and B and a last name C, A is selected.
            if (cmbModule.SelectedIndex < 0)
            {
                cmbModule.SelectedIndex = 0;
            }

            // The first time through, the form's current caption is stored in the group; after
            // that the group's stored title is shown.
            if (!clsMngClone.group.isSetFormTitle())
            {
                clsMngClone.group.setFormTitle(this.Text);
            }
            this.Text = clsMngClone.group.getFormTitle();

            if (clsMngClone.group.fileName.Length > 0)
            {
                lblFileGroup.Text = app.settingGroupFilesDir + "\\" + clsMngClone.group.fileName;
            }
            if (clsMngClone.system.fileName.Length > 0)
            {
                lblFileNameSystem.Text = app.settingGroupFilesDir + "\\" + clsMngClone.system.fileName;
            }
            if (clsMngClone.system.fileNameInit.Length > 0)
            {
                lblFileNameSystemInit.Text = app.settingGroupFilesDir + "\\" + clsMngClone.system.fileNameInit;
            }
            if (clsMngClone.sequence.fileName.Length > 0)
            {
                lblFileNameSequence.Text = app.settingGroupFilesDir + "\\" + clsMngClone.sequence.fileName;
            }
            if (clsMngClone.sequence.fileNameInit.Length > 0)
            {
                lblFileNameSequenceInit.Text = app.settingGroupFilesDir + "\\" + clsMngClone.sequence.fileNameInit;
            }
            if (clsMngClone.parameter.fileName.Length > 0)
            {
                lblFileNameParameter.Text = app.settingGroupFilesDir + "\\" + clsMngClone.parameter.fileName;
            }
            if (clsMngClone.parameter.fileNameInit.Length > 0)
            {
                lblFileNameParameterInit.Text = app.settingGroupFilesDir + "\\" + clsMngClone.parameter.fileNameInit;
            }
            if (clsMngClone.timeout.fileName.Length > 0)
            {
                lblFileNameTimeout.Text = app.settingGroupFilesDir + "\\" + clsMngClone.timeout.fileName;
            }
            if (clsMngClone.timeout.fileNameInit.Length > 0)
            {
                lblFileNameTimeoutInit.Text = app.settingGroupFilesDir + "\\" + clsMngClone.timeout.fileNameInit;
            }
        }
        #endregion
        /// <summary>
        /// Only the group CRC is recalculated here, because its file-reference fields change
        /// without a fresh CRC; the other four are compared as stored.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            clsMngClone.group.CRC = clsMngClone.group.calcCrc();
            String messages = "";
            if (clsMngClone.group.CRC != 
                Program.clsMng.group.CRC)
                messages += "Group File Changed" + Environment.NewLine;

            if (clsMngClone.parameter.CRC != Program.clsMng.parameter.CRC)
                messages += "Parameter File Changed" + Environment.NewLine;
            if (clsMngClone.sequence.CRC != Program.clsMng.sequence.CRC)
                messages += "Sequence File Changed" + Environment.NewLine;
            if (clsMngClone.system.CRC != Program.clsMng.system.CRC)
                messages += "System File Changed" + Environment.NewLine;
            if (clsMngClone.timeout.CRC != Program.clsMng.timeout.CRC)
                messages += "Timeout File Changed" + Environment.NewLine;

            // Yes saves and closes, No closes and drops the clone's edits, and Cancel leaves the
            // dialog open; for example, a changed sequence alone gives a one-line message.
            if (messages.Length > 0)
            {
                DialogResult ret =MessageBox.Show(messages, "変更確認", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (ret == DialogResult.Yes) SaveFile();
                if (ret == DialogResult.Cancel) return;
            }
            this.Close();
        }

        /// <summary>
        /// The sequence editor gets the clone's sequence object; after it closes, the label and the
        /// group's sequence reference follow that object's fileName before the sequence is
        /// reloaded.
        /// </summary>
        private void btnSequence_Click(object sender, EventArgs e)
        {
            FormSequence frmSequence = new FormSequence(clsMngClone.sequence);
            frmSequence.ShowDialog();
            lblFileNameSequence.Text = Program.clsMngApp.settingGroupFilesDir + "\\" + clsMngClone.sequence.fileName;
            clsMngClone.group.fileSequence = clsMngClone.sequence.fileName;
            clsMngClone.LoadSequence();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its results are read.
            frmSequence.Dispose();
        }

        /// <summary>
        /// Same flow as the sequence button, applied to the parameter settings.
        /// </summary>
        private void btnParameter_Click(object sender, EventArgs e)
        {
            FormParameter frmParameter = new FormParameter(clsMngClone.parameter);
            frmParameter.ShowDialog();
            lblFileNameParameter.Text = Program.clsMngApp.settingGroupFilesDir + "\\" + clsMngClone.parameter.fileName;
            clsMngClone.group.fileParameter = clsMngClone.parameter.fileName;
            clsMngClone.LoadParameter();
            frmParameter.Dispose();
        }

        /// <summary>
        /// Same flow as the sequence button, applied to the timeout settings.
        /// </summary>
        private void btnTimeOut_Click(object sender, EventArgs e)
        {
            FormTimeout frmTimeout = new FormTimeout(clsMngClone.timeout);
            frmTimeout.ShowDialog();
            lblFileNameTimeout.Text = Program.clsMngApp.settingGroupFilesDir + "\\" + clsMngClone.timeout.fileName;
            clsMngClone.group.fileTimeout = clsMngClone.timeout.fileName;
            clsMngClone.LoadTimeout();
            frmTimeout.Dispose();
        }

        /// <summary>
        /// Same flow as the sequence button, applied to the system settings.
        /// </summary>
        private void btnSystem_Click(object sender, EventArgs e) {
            FormSystem frmSystem = new FormSystem(clsMngClone.system);
            frmSystem.ShowDialog();
            lblFileNameSystem.Text = Program.clsMngApp.settingGroupFilesDir + "\\" + clsMngClone.system.fileName;
            clsMngClone.group.fileSystem = clsMngClone.system.fileName;
            clsMngClone.LoadSystem();
            frmSystem.Dispose();
        }

        /// <summary>
        /// Opens a group file, then rebuilds the whole clone so that all four referenced files come
        /// from that group.
        /// </summary>
        private void btnFileOpenGrp_Click(object sender, EventArgs e)
        {
            string filePath = fileOpen(Program.clsMngApp.extensionGroup);
            if (filePath.Length !=0)
            {
                try
                {
                    this.clsMngClone.group = this.clsMngClone.read<SettingGroupW>(filePath);
                }
                catch (Exception ex)
                {
                    // read has shown the error; the clone and its unsaved edits are kept.
                    Program.clsSysLogger.Write(ex.Message, CalteviaLogWriter.LogLevel.ERROR);
                    return;
                }
            }
            else
            {
                // On a cancelled dialog filePath is empty; the clone is not rebuilt, so unsaved
                // edits are kept.
                return;
            }

            //グループファイル名を文言化
            lblFileGroup.Text = Program.clsMngApp.settingGroupFilesDir + "\\" + 
                        ((SettingBaseTmp)clsMngClone.group).fileName;



            //適当にセットして実行
            string moduleOld = Program.clsMngApp.application.LastModuleName.get();
            string groupOld = Program.clsMngApp.application.LastGroupName.get();
            
            // The last group and module are set only for the rebuild below; ManageSetting is
            // constructed from Program.clsMngApp while these values point at the chosen group.
            Program.clsMngApp.application.LastGroupName.set(clsMngClone.group.fileName);
            Program.clsMngApp.application.LastModuleName.set(cmbModule.Items[cmbModule.SelectedIndex].ToString());

            this.clsMngClone = new ManageSetting(Program.clsMngApp); //すべて初期化
            init(Program.clsMngApp);

            // The previous values are put back, so the application's last-used group and module
            // change only when SaveFile runs.
            Program.clsMngApp.application.LastGroupName.set(groupOld);
            Program.clsMngApp.application.LastModuleName.set(moduleOld);


        }

        /// <summary>
        /// Replaces only the clone's system settings; the group's fileSystem reference is updated
        /// later, in SaveFile. On a read error the old object stays, and the label is refreshed in
        /// every case.
        /// </summary>
        private void btnFileOpenSystem_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = fileOpen(Program.clsMngApp.extensionSystem);
                if (filePath.Length != 0)
                {
                    this.clsMngClone.system = this.clsMngClone.read<SettingSystemW>(filePath);

                }
            }
            catch (Exception ex)
            {
                Program.clsSysLogger.Write(ex.Message, CalteviaLogWriter.LogLevel.ERROR);
            }
            lblFileNameSystem.Text = Program.clsMngApp.settingGroupFilesDir + "\\" + 
                ((SettingBaseTmp)clsMngClone.system).fileName;
        }

        /// <summary>
        /// Same as the system open handler, for the sequence settings; the group's fileSequence is
        /// copied in SaveFile.
        /// </summary>
        private void btnFileOpenSequence_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = fileOpen(Program.clsMngApp.extensionSeq);
                if (filePath.Length != 0)
                {
                    this.clsMngClone.sequence = this.clsMngClone.read<SettingSequenceW>(filePath);
                }
            }
            catch (Exception ex)
            {
                Program.clsSysLogger.Write(ex.Message, CalteviaLogWriter.LogLevel.ERROR);
            }
            lblFileNameSequence.Text = Program.clsMngApp.settingGroupFilesDir + "\\" + 
                ((SettingBaseTmp)clsMngClone.sequence).fileName;

        }

        /// <summary>
        /// Same as the system open handler, for the parameter settings.
        /// </summary>
        private void btnFileOpenParameter_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = fileOpen(Program.clsMngApp.extensionParam);
                if (filePath.Length != 0)
                {
                    this.clsMngClone.parameter = this.clsMngClone.read<SettingParameterW>(filePath);

                }
            }
            catch (Exception ex)
            {
                Program.clsSysLogger.Write(ex.Message, CalteviaLogWriter.LogLevel.ERROR);
            }
            lblFileNameParameter.Text = Program.clsMngApp.settingGroupFilesDir + "\\" + 
                ((SettingBaseTmp)clsMngClone.parameter).fileName;
        }

        /// <summary>
        /// Same as the system open handler, for the timeout settings.
        /// </summary>
        private void btnFileOpenTimeout_Click(object sender, EventArgs e)
        {
            try
            {
                string filePath = fileOpen(Program.clsMngApp.extensionTimeout);
                if (filePath.Length != 0)
                {
                    this.clsMngClone.timeout = this.clsMngClone.read<SettingTimeoutW>(filePath);
                }
            }
            catch (Exception ex)
            {
                Program.clsSysLogger.Write(ex.Message, CalteviaLogWriter.LogLevel.ERROR);
            }
            lblFileNameTimeout.Text = Program.clsMngApp.settingGroupFilesDir + "\\" + 
                ((SettingBaseTmp)clsMngClone.timeout).fileName;

        }

        /// <summary>
        /// Saves under a name confirmed in the file-name dialog; once a name exists, overwrite
        /// becomes available.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            Program.clsSysLogger.Write("グループファイル更新");
            if (confirmNewFileName())
            {
                SaveFile();
                btnOverWriteFile.Enabled = true;
            }
        }
        #region * 新規ファイル名確認 *
        /// <summary>
        /// Returns true only when the name dialog returns Yes, and only then replaces the group's
        /// file name; the prefix comes from the module selected in the combo box.
        /// </summary>
        private bool confirmNewFileName()
        {
            bool ret = false;
            FormInputFileName frmFileName = new FormInputFileName(
                this.clsMngClone.group.fileName, 
                Program.clsMngApp.extensionGroup,
                Program.clsMngApp.GetModulePrefix(cmbModule.SelectedItem.ToString()));

            if (frmFileName.ShowDialog() == DialogResult.Yes)
            {
                ret = true;
                this.clsMngClone.group.fileName = frmFileName.NewFileName;
            }
            frmFileName.Dispose();
            return ret;
        }

        #endregion

        #region * 各ファイル保存 *
        //設定ファイル書き込み（新規）
        private void SaveFile()
        {
            // Copies each component's current file names into the group first, so the written
            // group refers to the files the clone holds.
            Program.clsSysLogger.Write("グループファイル更新");

            this.clsMngClone.group.fileSystem = this.clsMngClone.system.fileName;
            this.clsMngClone.group.fileSystemInit = this.clsMngClone.system.fileNameInit;
            this.clsMngClone.group.fileSequence = this.clsMngClone.sequence.fileName;
            this.clsMngClone.group.fileSequenceInit = this.clsMngClone.sequence.fileNameInit;
            this.clsMngClone.group.fileParameter = this.clsMngClone.parameter.fileName;
            this.clsMngClone.group.fileParameterInit = this.clsMngClone.parameter.fileNameInit;
            this.clsMngClone.group.fileTimeout = this.clsMngClone.timeout.fileName;
            this.clsMngClone.group.fileTimeoutInit = this.clsMngClone.timeout.fileNameInit;

            // Group File Name
            if (this.clsMngClone.group.fileName == null || 
                this.clsMngClone.group.fileName.Length == 0)
            {
                // A name is generated only when none was set, for example when the overwrite path
                // reaches here with an empty name.
                this.clsMngClone.group.fileName = Program.clsMngApp.application.getNextFileName(
                    Program.clsMngApp.settingGroupFilesDir, 
                    Program.clsMngApp.extensionGroup,
                    Program.clsMngApp.GetModulePrefix(cmbModule.SelectedItem.ToString()));
            }

            // Save CRC for Group File
            this.clsMngClone.group.CRC = this.clsMngClone.group.calcCrc();
            // The CRC is computed after the names are settled, and the Cancel check later compares
            // this stored value with the live group's CRC.
            this.clsMngClone.write<SettingGroupW>(Program.clsMngApp.settingGroupFilesDir + "\\" + clsMngClone.group.fileName, clsMngClone.group);

            // Test counters are reset only when the application is set to clear on sequence change
            // and the saved sequence CRC differs from the live one; this must run before
            // Program.clsMng is replaced below, or the comparison would be against the saved
            // sequence itself and never differ.
            if (Program.clsMngApp.application.ClearSetting == SettingApplicationW.CLEAR_SETTING.SEQUENCE &&
                clsMngClone.sequence.CRC != Program.clsMng.sequence.CRC)
            {
                Program.clsSysLogger.Write("検査数初期化",CalteviaLogWriter.LogLevel.INFO );
                Program.clsMngApp.application.ExecuteTestCount.TOTAL = 0;
                Program.clsMngApp.application.ExecuteTestCount.OK = 0;
                Program.clsMngApp.application.ExecuteTestCount.NG = 0;
                Program.clsMngApp.application.ExecuteTestCount.STOP = 0;
                Program.clsMngApp.application.ExecuteTestCount.ERROR = 0;
            }

            // These are set before Program.clsMng is rebuilt, so the new live settings are
            // constructed from the group just written.
            Program.clsMngApp.application.LastGroupName.set(clsMngClone.group.fileName);
            Program.clsMngApp.application.LastModuleName.set(cmbModule.Items[cmbModule.SelectedIndex].ToString());
            // The live settings are loaded from the group just saved, not taken as this clone
            // object, so later edits in this dialog stay in the clone until the next save.
            Program.clsMng = new ManageSetting(Program.clsMngApp);
            // Writes the application settings, which carry the last group and module names and any
            // counters reset above.
            Program.clsMngApp.write<SettingApplicationW>(Program.clsMngApp.settingApplicationFilePath, Program.clsMngApp.application);

            //グループファイル名を文言化
            lblFileGroup.Text = Program.clsMngApp.settingGroupFilesDir + "\\" + 
                        ((SettingBaseTmp)clsMngClone.group).fileName;
            // Uses the title stored in the group, which init placed there when none was set.
            this.Text = clsMngClone.group.getFormTitle();


            // After a save, the Cancel button shows the Back button's text; its handler still runs
            // the CRC comparison against the rebuilt live settings.
            btnCancel.Text = btnBack.Text;
        }
        #endregion

        /// <summary>
        /// Returns the chosen path, or an empty string when the dialog is not confirmed; every
        /// caller checks Length before reading.
        /// </summary>
        private string fileOpen(string extension)
        {
            String readFileName = "";
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = Program.clsMngApp.settingGroupFilesDir;
            string modulePrefix = "";
            if (extension == Program.clsMngApp.extensionGroup)
            {
                // The prefix is looked up with no module argument here, unlike the save path,
                // which passes the selected module.
                modulePrefix = Program.clsMngApp.GetModulePrefix();
            }
            // The filter has two entries, the given extension and all files; only group files are
            // narrowed to the module prefix, for example a prefix "A" and the group extension "grp" give
            // "A*.grp".
            openFileDialog1.Filter = modulePrefix + "*." + extension + "|" + modulePrefix + "*." + extension + "|*.*|*.*";

            // RestoreDirectory puts the process's current directory back after the dialog, so
            // later relative paths are not moved by browsing.
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.Multiselect = false;
            openFileDialog1.ShowHelp = false;
            openFileDialog1.ShowReadOnly = false;
            openFileDialog1.ReadOnlyChecked = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                readFileName = openFileDialog1.FileName;
            }
            openFileDialog1.Dispose();
            return readFileName;
        }

        /// <summary>
        /// Writes new default objects to fixed relative file names, then makes the clone object
        /// itself the live Program.clsMng, so later edits in this dialog act on the live settings
        /// directly.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            Program.clsSysLogger.Write("設定ファイル強制初期化（デバッグメソッド）");
            SettingSystemW tmp = new SettingSystemW();
            clsMngClone.write("system.xml", tmp);
            clsMngClone.system = tmp;

            SettingSequenceW tmp2 = new SettingSequenceW();
            clsMngClone.write("sequence.xml", tmp2);
            clsMngClone.sequence = tmp2;

            SettingParameterW tmp3 = new SettingParameterW();
            clsMngClone.write("parameter.xml", tmp3);
            clsMngClone.parameter = tmp3;

            SettingTimeoutW tmp4 = new SettingTimeoutW();
            clsMngClone.write("timeout.xml", tmp4);
            clsMngClone.timeout = tmp4;


            Program.clsMng = this.clsMngClone;
        }

        /// <summary>
        /// Points the group at the fixed file names used by btnTest_Click, writes it, and shares
        /// the clone as the live settings in the same way.
        /// </summary>
        private void btnTestGroup_Click_1(object sender, EventArgs e)
        {
            Program.clsSysLogger.Write("グループファイル強制初期化（デバッグメソッド）");
            clsMngClone.group.fileSystem = "system.xml";
            clsMngClone.group.fileSequence = "sequence.xml";
            clsMngClone.group.fileParameter = "parameter.xml";
            clsMngClone.group.fileTimeout = "timeout.xml";

            clsMngClone.write("group.xml", clsMngClone.group);

            Program.clsMng = this.clsMngClone;
        }

        /// <summary>
        /// Checking the box asks for a password. On failure, setting Checked back to false raises
        /// this handler again, and its else branch locks the controls, so a wrong password leaves
        /// everything disabled.
        /// </summary>
        private void chkEnableChange_CheckedChanged(object sender, EventArgs e)
        {
            if (chkEnableChange.Checked)
            {
                FormPassword dlg = new FormPassword();
                dlg.ShowDialog();
                if (dlg.IsPasswordOK)
                {
                    ModifyAllControl(chkEnableChange.Checked);
                }
                else
                {
                    MessageBox.Show("Password is incorrect");
                    chkEnableChange.Checked = false;
                }
                dlg.Dispose();
            }
            else
            {
                ModifyAllControl(chkEnableChange.Checked);
            }
        }

        private void btnFileOpenSystemInit_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves under the current group name without the name dialog; SaveFile keeps that name
        /// because it is not empty.
        /// </summary>
        private void btnOverWriteFile_Click(object sender, EventArgs e)
        {
            DialogResult ret = MessageBox.Show("Update File? : " + clsMngClone.group.fileName, "Update File", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (ret == DialogResult.Yes)
            {
                SaveFile();
            }
        }

    }
}
