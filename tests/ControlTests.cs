/*
 * Each test renders a control with Markup.Of and compares the markup, or sets one property and
 * reads back the values derived from it.
 */
using System.Web.UI.WebControls;
using Xunit;

namespace zalnoRo.WebControls.Tests
{
	public class ControlTests
	{
		[Fact]
		public void MenuLabelWrapsTheLabelInItsSpans()
		{
			// With RenderExtraTags set and no class names given, the text sits in an inner span
			// between two spans with the default classes.
			MenuLabel label = new MenuLabel { Text = "Home", RenderExtraTags = true };
			Assert.Equal("<span class=\"l\"><span class=\"t\">Home</span><span class=\"r\"></span></span>", Markup.Of(label));

			label = new MenuLabel { Text = "Home", RenderExtraTags = true, LeftSpanCssClassName = "left", RightSpanCssClassName = "right", ContentCssClassName = "content" };
			Assert.Equal("<span class=\"left\"><span class=\"content\">Home</span><span class=\"right\"></span></span>", Markup.Of(label));

			// CssClass set on the label lands on the span that holds the text, so only that
			// fragment is checked.
			label = new MenuLabel { Text = "Home", RenderExtraTags = true, CssClass = "own" };
			Assert.Contains("<span class=\"own\">Home</span>", Markup.Of(label));

			// Without RenderExtraTags the label is one plain span, and ContentCssClassName is not
			// written.
			label = new MenuLabel { Text = "Home", ContentCssClassName = "content" };
			Assert.Equal("<span>Home</span>", Markup.Of(label));
		}

		[Fact]
		public void UnitInputReadsBackTheUnit()
		{
			UnitInput input = new UnitInput();
			string html = Markup.Of(input);
			Assert.Contains("<input", html);
			Assert.Contains(">px</option>", html);
			Assert.Contains(">%</option>", html);

			input.Unit = Unit.Pixel(120);
			Assert.Equal(UnitType.Pixel, input.Type);
			Assert.Equal("120", input.Value);

			input.Unit = Unit.Percentage(12);
			Assert.Equal(UnitType.Percentage, input.Type);
			Assert.Equal("12", input.Value);

			// A unit type other than pixel or percent reads back as Pixel, but the number 3 is
			// kept.
			input.Unit = new Unit(3, UnitType.Em);
			Assert.Equal(UnitType.Pixel, input.Type);
			Assert.Equal("3", input.Value);

			// Unit.Empty also reads back as Pixel, with an empty Value.
			input.Unit = Unit.Empty;
			Assert.Equal(UnitType.Pixel, input.Type);
			Assert.Equal(string.Empty, input.Value);
		}

		[Fact]
		public void TableRendersItsColumnsBeforeTheRows()
		{
			HtmlTableWithColumns table = new HtmlTableWithColumns();
			table.Columns.Add(new HtmlTableColumn { Align = "right" });
			table.Columns.Add(new HtmlTableColumn { Span = 2 });
			table.Rows.Add(new System.Web.UI.HtmlControls.HtmlTableRow());

			string html = Markup.Of(table);
			int right = html.IndexOf("<col align=\"right\">");
			int span = html.IndexOf("<col span=\"2\">");
			// Each col must come after the one added before it, and both must come before the
			// first row; the markup is passed as the failure message.
			Assert.True(right >= 0 && span > right && html.IndexOf("<tr>") > span, html);
		}
	}
}
