using System.IO;
using System.Web.UI;

namespace zalnoRo.WebControls.Tests
{
	internal static class Markup
	{
		/// <summary>
		/// Renders the control as a page does and returns its markup.
		/// </summary>
		public static string Of(Control control)
		{
			StringWriter text = new StringWriter();
			control.RenderControl(new HtmlTextWriter(text));
			return text.ToString();
		}
	}
}
