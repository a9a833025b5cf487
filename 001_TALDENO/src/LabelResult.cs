/*
 * Label preset to fill its cell with a one-pixel margin, centred text and a white background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TALDENO
{
    /// <summary>
    /// 結果表示テーブルの結果セル
    /// </summary>
    public class LabelResult : Label
    {
        public LabelResult()
        {
            Dock = DockStyle.Fill;
            Margin = new Padding(1);
            TextAlign = ContentAlignment.MiddleCenter;
            BackColor = Color.White;
        }
    }
}
