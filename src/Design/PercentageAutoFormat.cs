/*
 * A design-time auto-format named "Percentage" that styles a GaugeBar as a ten-segment percent
 * gauge with transparent 8pt Tahoma text placed away from the bottom.
 */
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Drawing;

namespace zalnoRo.WebControls.Design
{
	public class PercentageAutoFormat : DesignerAutoFormat
	{
		public PercentageAutoFormat()
			: base("Percentage")
		{
		}

		public override void Apply(Control control)
		{
			// Any control that is not a GaugeBar is left untouched.
			GaugeBar gBar = control as GaugeBar;
			if (gBar != null)
			{
				// 42.6 shows as "43%" and zero as "0%".
				gBar.FormatString = "{0:0}%";
				gBar.Segments = 10;
				gBar.TextStyle.BackColor = Color.Transparent;
				gBar.TextStyle.Font.Name = "Tahoma";
				gBar.TextStyle.Font.Size = FontUnit.Point(8);
				gBar.TextStyle.DisplayTextAtBottom = false;
			}
		}
	}
}
