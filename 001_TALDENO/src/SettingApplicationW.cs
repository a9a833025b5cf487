/*
 * Application setting file holding the last used names, trace comments, when test counts are
 * cleared and the counts themselves, plus a search for an unused numbered file name.
 */
using System.IO;

namespace TALDENO
{
    /// <summary>
    /// アプリケーション設定ファイル
    /// </summary>
    public class SettingApplicationW : SettingBaseTmp
    {
        /// <summary>
        /// 検査数の初期化タイミング
        /// </summary>
        public enum CLEAR_SETTING
        {
            NONE,
            CLEAR_START_UP,
            SEQUENCE
        }

        /// <summary>
        /// A value type: reading ExecuteTestCount gives a copy, so counts must be changed through
        /// the field itself.
        /// </summary>
        public struct TestCount
        {
            public int TOTAL;
            public int OK;
            public int NG;
            public int STOP;
            public int ERROR;
        }

        public SettingItem LastModuleName = new SettingItem();
        public SettingItem LastGroupName = new SettingItem();
        public SettingItem traceComment = new SettingItem();
        public SettingItem traceCommentRemark = new SettingItem();
        public SettingItem IDSettingEUTAnechoicBoxNumber = new SettingItem();
        public CLEAR_SETTING ClearSetting = CLEAR_SETTING.NONE;
        public TestCount ExecuteTestCount;

        /// <summary>
        /// dir に無い最初の prefix + NN + "." + extension を返す
        /// </summary>
        public string getNextFileName(string dir, string extension, string prefix)
        {
            string name;
            // The loop has no upper bound. With log00.csv and log01.csv in dir, prefix "log" and
            // extension "csv" give log02.csv; past 99 the number widens to three digits.
            for (int i = 0; ; i++)
            {
                name = prefix + i.ToString("00") + "." + extension;
                if (File.Exists(dir + @"\" + name) == false)
                {
                    return name;
                }
            }
        }
    }
}
