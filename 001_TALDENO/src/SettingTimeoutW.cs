namespace TALDENO
{
    /// <summary>
    /// タイムアウトファイル
    /// </summary>
    public class SettingTimeoutW : SettingBaseTmp
    {
    }
}
