using Sunny.UI;

namespace Obsalin
{
    /// <summary>Base form of the suite's tools.</summary>
    public class FrmWithCallBack : UIForm
    {
    }
}
