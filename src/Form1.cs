/*
 * Declares a Windows Forms window that sets up its designer-defined controls when constructed.
 */
using System.Windows.Forms;

namespace ADL5202_rev0
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }
    }
}
