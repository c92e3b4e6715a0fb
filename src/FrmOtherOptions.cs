/*
 * Asks for a list name in a modal dialog. ShowWithResult blocks until the dialog closes and gives
 * back the form on OK, so the caller can read ListName, or null on any other result.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    /// <summary>Asks for the name of a list to add.</summary>
    public class FrmOtherOptions : UIEditForm
    {
        private readonly UILabel LblListName = new UILabel { Text = "List name", Left = 10, Top = 14, Width = 100 };
        private readonly UITextBox TxtListName = new UITextBox { Left = 115, Top = 12, Width = 260 };

        /// <summary>
        /// Trimmed, so "  Leads " gives "Leads" and an all-blank entry gives an empty string.
        /// </summary>
        public string ListName => TxtListName.Text.Trim();

        public FrmOtherOptions()
        {
            Text = CT.Current.OtherOptions;
            ClientSize = new System.Drawing.Size(390, 86);
            Controls.Add(LblListName);
            Controls.Add(TxtListName);
        }

        /// <summary>Shows the dialog; null when it is cancelled.</summary>
        public Task<FrmOtherOptions> ShowWithResult(IWin32Window owner)
        {
            return Task.FromResult(ShowDialog(owner) == DialogResult.OK ? this : null);
        }
    }
}
