/*
 * Fills the About box from the executing assembly's metadata: product and company attributes,
 * shown empty when absent, and the assembly version, then titles the window after the product.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Right_Click_Editor
{
	/// <summary>
	/// Shows the product name, version and company of the executing assembly.
	/// </summary>
	public partial class About : Form
	{
		public About()
		{
			InitializeComponent();
			Assembly assembly = Assembly.GetExecutingAssembly();
			var product = (AssemblyProductAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
			var company = (AssemblyCompanyAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute));
			labelProduct.Text = product != null ? product.Product : string.Empty;
			labelVersion.Text = "Version " + assembly.GetName().Version;
			labelCompany.Text = company != null ? company.Company : string.Empty;
			// Reads the label set above, so an assembly without a product attribute gives the
			// title "About ".
			Text = "About " + labelProduct.Text;
		}
	}
}
