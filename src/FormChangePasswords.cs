using System;
using System.Windows.Forms;

namespace trmanage
{
    /// <summary>
    /// Password 1 gives limited access, password 2 full access. OK closes the dialog only when
    /// each password matches its confirmation.
    /// </summary>
    public partial class FormChangePasswords : Form
    {
        public FormChangePasswords()
        {
            InitializeComponent();
        }

        private void FormChangePasswords_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK &&
                (textPassword1.Text != textConfirm1.Text || textPassword2.Text != textConfirm2.Text))
            {
                MessageBox.Show("Пароль и подтверждение не совпадают.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }
    }
}
