/*
 * A design-time auto-format named "Simple" that styles a GaugeBar with four segments and a plain
 * number in transparent 8pt Verdana text at the bottom.
 */
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Drawing;


namespace zalnoRo.WebControls.Design
{
	public class SimpleAutoFormat : DesignerAutoFormat
	{
		public SimpleAutoFormat()
			: base("Simple")
		{
		}

		public override void Apply(System.Web.UI.Control control)
		{
			GaugeBar gBar = control as GaugeBar;
			if (gBar != null)
			{
				// Rounds to a whole number with no suffix, so 42.6 shows as "43".
				gBar.FormatString = "{0:0}";
				gBar.Segments = 4;
				gBar.TextStyle.BackColor = Color.Transparent;
				gBar.TextStyle.Font.Name = "Verdana";
				gBar.TextStyle.Font.Size = FontUnit.Point(8);
				gBar.TextStyle.DisplayTextAtBottom = true;
				gBar.TextStyle.RenderInsideTable = false;
			}
		}
	}
}
