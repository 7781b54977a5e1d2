/*
 * Shows an about dialog whose version label reads the executing assembly's version.
 */
namespace PlateLayout
{
	using System;
	using System.Reflection;
	using System.Windows.Forms;

	public partial class Form_About : Form
	{
		public Form_About()
		{
			InitializeComponent();
			l_Version.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}
	}
}
