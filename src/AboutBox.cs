using System;
using System.Reflection;
using System.Windows.Forms;

namespace trmanage
{
    /// <summary>
    /// Shows the title, version, copyright and description of this assembly.
    /// </summary>
    partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            Assembly a = Assembly.GetExecutingAssembly();
            // Each of these attributes must be present, since GetCustomAttribute returns null for
            // a missing one and reading its property would then throw.
            this.Text = "О программе " + a.GetCustomAttribute<AssemblyTitleAttribute>().Title;
            this.labelProductName.Text = a.GetCustomAttribute<AssemblyProductAttribute>().Product;
            this.labelVersion.Text = "Версия " + a.GetName().Version.ToString();
            this.labelCopyright.Text = a.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;
            this.textBoxDescription.Text = a.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
        }
    }
}
