using System;
using System.Windows.Forms;

namespace trmanage
{
    /// <summary>
    /// FormMain fills lvDrives and its two image lists before showing this dialog.
    /// </summary>
    public partial class FormSDDriveSelect : Form
    {
        public FormSDDriveSelect()
        {
            InitializeComponent();
        }
    }
}
