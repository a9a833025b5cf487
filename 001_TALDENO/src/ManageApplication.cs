/*
 * Reads the four module slots and the resource strings, checks that the settings folders exist,
 * then loads the application settings file. When that file is missing, unreadable or names an
 * unknown module, it is replaced with a default file. A missing folder ends the process instead.
 * After construction the object answers module prefix and capture questions, and ManageSetting
 * takes settingGroupFilesDir and the file extensions from it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Configuration;
using TALDENO.Properties;

using ZenneLin;
using VelreTra;

namespace TALDENO
{
    class ManageApplication : ManageBase
    {
        clsResource rsc;
        public struct Module
        {
            public string name;
            public string prefix;
        }

        public string settingBasePath;
        public string settingApplicationPath;
        public string settingApplicationFilePath;
        public string settingGroupFilesDir;

        public string extensionSystem;
        public string extensionTimeout;
        public string extensionGroup;
        public string extensionSeq;
        public string extensionParam;
        public string prefixInitialValue;

        public SettingApplicationW application;
        /// <summary>
        /// There are four fixed slots; GetModuleList fills slot i from the config keys
        /// ModuleSettings.Module{i+1}.Name and .Prefix, so slot 0 reads Module1.
        /// </summary>
        public Module[] modules = new Module[4];



        #region プロパティ
        public string LineNumber { get; set; }
        #endregion

        public ManageApplication(bool isStartUp)
        {
            rsc = new clsResource();
            // This runs before the settings file is read, because IsModuleNameExist and the
            // default LastModuleName both depend on the module table.
            GetModuleList();
            extensionSystem = rsc.getResource("ExtensionSystem");
            extensionTimeout = rsc.getResource("ExtensionTimeout");
            extensionGroup = rsc.getResource("ExtensionGroup");
            extensionSeq = rsc.getResource("ExtensionSeq");
            extensionParam = rsc.getResource("ExtensionParam");
            prefixInitialValue = rsc.getResource("PrefixInitialValue");

            settingBasePath = ConfigurationSettings.AppSettings["PathSettings.SettingBaseDir"];
            if (isFolderExist(settingBasePath) == false)
            {
                MessageBox.Show(settingBasePath + " NOT FOUND");
                // A missing folder is fatal: the message box waits for the user, then the process
                // exits with code 1 before any settings are read.
                Environment.Exit(1);
            }
            settingApplicationPath = settingBasePath + @"\" + ConfigurationSettings.AppSettings["PathSettings.ApplicationDirName"];
            if (isFolderExist(settingApplicationPath) == false)
            {
                MessageBox.Show(settingApplicationPath + " NOT FOUND");
                Environment.Exit(1);
            }

            if (isFolderExist(settingBasePath + @"\" + rsc.getResource("CountryCode")) == false)
            {
                MessageBox.Show(settingBasePath + @"\" + rsc.getResource("CountryCode") + " NOT FOUND");
                Environment.Exit(1);
            }
            // The group folder is the base folder plus the CountryCode resource, and ManageSetting
            // reads every group file from there.
            settingGroupFilesDir = settingBasePath + @"\" + rsc.getResource("CountryCode");
            string settingApplicationFileName = ConfigurationSettings.AppSettings["PathSettings.ApplicationFileName"];
            
            try
            {
                settingApplicationFilePath = settingApplicationPath + "\\" + settingApplicationFileName;
                if (isFileExist(settingApplicationFilePath) == false)
                {
                    MessageBox.Show(settingApplicationFilePath + " NOT FOUND");
                    // This is thrown only to reach the catch below, as is the exception for an
                    // unknown module name.
                    throw new FileNotFoundException();
                }
                application = read<SettingApplicationW>(settingApplicationFilePath);
                application.fileName = settingApplicationFileName;
                if (IsModuleNameExist(application.LastModuleName.get()) == false)
                {
                    string errorMessage = string.Format("Module Name {0} is Not Defined", application.LastModuleName.get());
                    MessageBox.Show(errorMessage + Environment.NewLine + "Loading Default Setting");
                    throw new Exception(errorMessage);
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including the FieldAccessException that read throws for an
                // unparsable file, replaces the settings with defaults whose LastModuleName is the
                // first module's name, and overwrites the file on disk.
                Program.clsSysLogger.Write(ex.Message);
                application = new SettingApplicationW();
                application.fileName = settingApplicationFileName;
                application.LastModuleName.set(modules[0].name);
                // The CRC is recalculated after the fields change and before the write; the
                // counter reset below keeps the same order.
                application.CRC = application.calcCrc();
                write(settingApplicationFilePath, application);
            }

            if (isStartUp == true)
            {
                // This applies only at startup and only with CLEAR_START_UP: the five test
                // counters are set to zero and the file is rewritten at once with a fresh CRC.
                if (application.ClearSetting == SettingApplicationW.CLEAR_SETTING.CLEAR_START_UP)
                {
                    application.ExecuteTestCount.TOTAL = 0;
                    application.ExecuteTestCount.OK = 0;
                    application.ExecuteTestCount.NG = 0;
                    application.ExecuteTestCount.STOP = 0;
                    application.ExecuteTestCount.ERROR = 0;
                    application.CRC = application.calcCrc();
                    write(settingApplicationFilePath, application);
                    Program.clsSysLogger.Write("検査数初期化", CalteviaLogWriter.LogLevel.Fatal);
                }
            }

        }

        public bool isCapture()
        {
            // Returns true only when the FlagCapture resource is exactly "1"; any other value, or
            // a missing resource, gives false.
            if (rsc.getResource("FlagCapture") == "1")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appの設定に使われているモジュールのリストを返す
        /// </summary>
        private void GetModuleList()
        {
            for (int i = 0; i < modules.Length; i++)
            {
                modules[i].name = ConfigurationSettings.AppSettings[string.Format("ModuleSettings.Module{0}.Name", i + 1)];
                modules[i].prefix = ConfigurationSettings.AppSettings[string.Format("ModuleSettings.Module{0}.Prefix", i + 1)];
            }
        }

        /// <summary>
        /// 現在モジュールプレフィックス
        /// </summary>
        /// <returns></returns>
        public string GetModulePrefix()
        {
            return GetModulePrefix(application.LastModuleName.get());
        }

        /// <summary>
        /// モジュール名に対応するプレフィックスを返す
        /// </summary>
        public string GetModulePrefix(string moduleName)
        {
            for (int i = 0; i < modules.Length; i++)
            {
                // Scans in slot order and returns the first match with an underscore appended, so
                // prefix "AB" gives "AB_".
                if (modules[i].name == moduleName)return modules[i].prefix + "_";
            }
            // Callers always get a non-null string, even for an unknown name.
            return "moduleIsNotSelected_";
        }

        /// <summary>
        /// モジュールが使用設定に記載されているか
        /// </summary>
        private bool IsModuleNameExist(string name)
        {
            for (int i = 0; i < modules.Length; i++)
            {
                // This is plain string equality, so a null name matches a slot whose Name key is
                // absent from the config.
                if (modules[i].name == name) return true;
            }
            return false;
        }

        class clsResource
        {
            public string getResource(string name)
            {
                // Looks up by name in the current UI culture; a name missing from the resources
                // returns null.
                return Resources.ResourceManager.GetString(name);
            }
        }

    }
}
