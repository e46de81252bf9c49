/*
 * Password prompt dialog that exposes its prompt label and entry box as public fields.
 */
using System;
using System.Windows.Forms;

namespace trmanage
{
    public partial class FormPassword : Form
    {
        public FormPassword()
        {
            InitializeComponent();
        }
    }
}
