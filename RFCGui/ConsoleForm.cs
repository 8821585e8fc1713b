using System.Windows.Forms;

namespace RFCGui {
    /// <summary>
    /// The console window that the launcher hands over to once startup is done.
    /// </summary>
    public class ConsoleForm : Form {
        public ConsoleForm() {
            this.Text = "RFC Console";
        }
    }
}
