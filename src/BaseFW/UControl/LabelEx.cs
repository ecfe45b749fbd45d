using System.Windows.Forms;

namespace EVMETOR.BaseFW.UControl
{
    /// <summary>
    /// 标签
    /// </summary>
    public class LabelEx : Label
    {
    }
}
