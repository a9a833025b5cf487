namespace TALDENO
{
    /// <summary>
    /// パラメーターファイル
    /// </summary>
    public class SettingParameterW : SettingBaseTmp
    {
    }
}
