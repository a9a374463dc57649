using System.Windows.Forms;

namespace MediaConcierge {
    public partial class CreateNewMediaForm : Form {
    }
}
