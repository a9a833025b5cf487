/*
 * One string setting, empty by default, read and written through get and set.
 */
namespace TALDENO
{
    /// <summary>
    /// 設定ファイルの1項目
    /// </summary>
    public class SettingItem
    {
        public string value = "";

        public string get()
        {
            return value;
        }

        public void set(string value)
        {
            this.value = value;
        }
    }
}
