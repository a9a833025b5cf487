/*
 * Builds an empty Windows form, 284 by 263 client pixels, whose icon is loaded from the form's own
 * resources.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace ZenneLin
{
	public class CalteviaForm : System.Windows.Forms.Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private IContainer components = null;

		public CalteviaForm()
		{
			InitializeComponent();

		}

		/// <summary>
		/// Layout is suspended while the size, icon and name are set, then resumed without forcing
		/// an immediate layout pass.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalteviaForm));
			this.SuspendLayout();
			//
			//CalteviaForm
			//
			this.ClientSize = new System.Drawing.Size(284, 263);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CalteviaForm";
			this.ResumeLayout(false);

		}

	}

}
