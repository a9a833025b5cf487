/*
 * Fills the about dialog's window title and labels from the assembly information that Program
 * exposes, once the designer layout has been built.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
namespace TALDENO
{
    partial class FormAbout : ZenneLin.CalteviaForm
    {
        public FormAbout()
            : base()
        {
            // This must run first, because the labels set below are created inside
            // InitializeComponent and are null before it.
            InitializeComponent();
            // IsJapaneseMode chooses the language of the title and the version text; the other
            // labels show the assembly values unchanged.
            if (Program.IsJapaneseMode == true){
                this.Text = String.Format("{0} のバージョン情報", Program.AssemblyTitle);
                labelVersion.Text = String.Format("バージョン {0}", Program.AssemblyVersion);
            }else {
                this.Text = String.Format("{0} Version Information", Program.AssemblyTitle);
                labelVersion.Text = String.Format("Version {0}", Program.AssemblyVersion);
            }
            this.labelProductName.Text = Program.AssemblyProduct;
            this.labelCopyright.Text = Program.AssemblyCopyright;
            this.labelCompanyName.Text = Program.AssemblyCompany;
            // The CRLF puts the description and the title-plus-version line on separate lines of
            // the text box.
            this.textBoxDescription.Text = Program.AssemblyDescription + "\r\n" + Program.AssemblyTitle + " Ver " + Program.AssemblyVersion;
        }
    }
}
