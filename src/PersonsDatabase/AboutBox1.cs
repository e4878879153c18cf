using System;
using System.Reflection;
using System.Windows.Forms;

namespace PersonsDatabase
{
    /// <summary>
    /// Shows the product name, version, copyright and description from the assembly's attributes.
    /// </summary>
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            // GetCustomAttribute returns null for an attribute the assembly lacks, so this line
            // and the two below need each attribute to be declared.
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            this.Text = Program.translator.GetTranslation("About") + " " + product;
            lblProductName.Text = product;
            lblVersion.Text = "Version " + assembly.GetName().Version.ToString();
            lblCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
            tbxDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }
    }
}
