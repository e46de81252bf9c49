using System;
using System.Windows.Forms;

namespace trmanage
{
    /// <summary>
    /// Progress box for transfers. The workers' completion handlers close it by setting
    /// DialogResult; Cancel closes it with DialogResult.Cancel.
    /// </summary>
    public partial class FormProgress : Form
    {
        public FormProgress()
        {
            InitializeComponent();
        }

        public string Desc
        {
            get { return lblDesc.Text; }
            set { lblDesc.Text = value; }
        }

        public int Progress
        {
            get { return progressBar1.Value; }
            set { progressBar1.Value = value; }
        }

        public int AuxProgress
        {
            get { return progressBar2.Value; }
            set { progressBar2.Value = value; }
        }

        /// <summary>
        /// The second bar, for the current file of a sync, shows only while this is set.
        /// </summary>
        public bool AuxEnabled
        {
            get { return progressBar2.Visible; }
            set { progressBar2.Visible = value; }
        }
    }
}
