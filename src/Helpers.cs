/*
 * Reads the application's Web.config as XML to tell whether a gaugecontrol element asks for legacy
 * rendering.
 */
using System.IO;
using System.Web;
using System.Web.UI;
using System.Xml;

namespace zalnoRo.WebControls
{
	internal class Helpers
	{
		public static bool EnableLegacyRendering()
		{
			bool returnValue;
			try
			{
				string webConfigPath = Path.Combine(HttpContext.Current.Request.PhysicalApplicationPath, "Web.config");
				XmlTextReader xmlReader = new XmlTextReader(new StreamReader(webConfigPath));
				// A null resolver keeps the reader from fetching external DTDs or entities.
				xmlReader.XmlResolver = null;

				// Only the first gaugecontrol element counts, and its attribute must be exactly
				// lowercase "true".
				returnValue = (xmlReader.ReadToFollowing("gaugecontrol") && xmlReader.GetAttribute("legacyRendering") == "true");

				xmlReader.Close();
			}
			catch
			{
				// Any failure, such as no current request or a missing file, gives false instead
				// of an exception.
				returnValue = false;
			}

			return returnValue;
		}
	}
}
