/*
 * System file with a test mode and a sign key name that starts as "dll"; GetSignKeyNameString
 * returns that value unchanged.
 */
namespace TALDENO
{
    /// <summary>
    /// システムファイル
    /// </summary>
    public class SettingSystemW : SettingBaseTmp
    {
        public SettingItem testMode = new SettingItem();
        /// <summary>
        /// 署名鍵名 : "dll" はローカル署名、それ以外はHSMの鍵名
        /// </summary>
        public SettingItem signKeyName = new SettingItem() { value = "dll" };

        public string GetSignKeyNameString()
        {
            return signKeyName.get();
        }
    }
}
