/*
 * Tests GaugeBar by matching its rendered markup, and checks its view-state round trip, the
 * FilterSettings string converter and two auto formats; the expected markup in most tests is
 * worked from HalfGauge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Web.UI.WebControls;
using Xunit;
using zalnoRo.WebControls.Design;

namespace zalnoRo.WebControls.Tests
{
	public class GaugeBarTests
	{
		private static GaugeBar HalfGauge()
		{
			// Round(4 * 50 / 100) = 2 of the 4 cells are filled, and "[{0:0}]" writes the value as
			// [50].
			return new GaugeBar { Value = 50, Maximum = 100, Segments = 4, FormatString = "[{0:0}]" };
		}

		[Fact]
		public void GaugeBarFillsItsShareOfTheSegments()
		{
			string html = Markup.Of(HalfGauge());
			// No ForeColor is set, so filled cells use the default green, which
			// ColorTranslator.ToHtml writes by name.
			Assert.Equal(2, Regex.Matches(html, "<td style=\"background-color:Green;\">&nbsp;</td>").Count);
			Assert.Equal(2, Regex.Matches(html, "<td>&nbsp;</td>").Count);
			Assert.Contains("[50]", html);
		}

		[Theory]
		[InlineData(true, true)]
		[InlineData(true, false)]
		[InlineData(false, true)]
		[InlineData(false, false)]
		public void GaugeBarPlacesItsText(bool renderInsideTable, bool displayTextAtBottom)
		{
			GaugeBar gauge = HalfGauge();
			gauge.TextStyle.RenderInsideTable = renderInsideTable;
			gauge.TextStyle.DisplayTextAtBottom = displayTextAtBottom;

			string html = Markup.Of(gauge);
			int text = html.IndexOf("[50]");
			// The text lies between the table tags exactly when RenderInsideTable is set.
			Assert.Equal(renderInsideTable, text > html.IndexOf("<table") && text < html.IndexOf("</table>"));
			// Inside the table the text gets a cell spanning all 4 segments.
			Assert.Equal(renderInsideTable, html.Contains("<td colspan=\"4\">[50]</td>"));
			// The first &nbsp; is in the first segment cell, so the text follows it exactly when
			// it is shown at the bottom.
			Assert.Equal(displayTextAtBottom, text > html.IndexOf("&nbsp;"));
		}

		[Fact]
		public void GaugeBarWritesItsEffectInCss()
		{
			GaugeBar gauge = HalfGauge();
			Assert.DoesNotContain("box-shadow", Markup.Of(gauge));
			Assert.DoesNotContain("opacity", Markup.Of(gauge));

			gauge.GlowEffect = new FilterSettings { FilterType = GaugeFilterType.Glow, GlowStrength = 10, GlowColor = Color.Red };
			// This CSS is expected only while EnableLegacyRendering is false; otherwise a filter
			// style would be written instead.
			Assert.Contains("<table cellspacing=\"1\" cellpadding=\"0\" style=\"width:100%;box-shadow:0 0 10px Red;\">", Markup.Of(gauge));

			gauge.GlowEffect = new FilterSettings { FilterType = GaugeFilterType.Alpha, AlphaOpacity = 50 };
			// AlphaOpacity 50 is written as 50 / 100.0 = 0.5.
			Assert.Contains("style=\"width:100%;opacity:0.5;\"", Markup.Of(gauge));
		}

		private class StatefulGauge : GaugeBar
		{
			public void Track() { TrackViewState(); }
			public object Save() { return SaveViewState(); }
			public void Load(object state) { LoadViewState(state); }
		}

		[Fact]
		public void GaugeBarKeepsItsTextStyleInViewState()
		{
			StatefulGauge gauge = new StatefulGauge();
			// Tracking starts before any value is set, so the changes are saved; TextStyle,
			// created after this, starts tracking when it is made.
			gauge.Track();
			gauge.Value = 30;
			gauge.TextStyle.RenderInsideTable = true;
			gauge.TextStyle.DisplayTextAtBottom = false;
			gauge.TextStyle.ForeColor = Color.Blue;

			StatefulGauge loaded = new StatefulGauge();
			// Save returns the gauge state and the TextStyle state together, and Load on a fresh
			// gauge creates its TextStyle to take the second part.
			loaded.Load(gauge.Save());
			Assert.Equal(30, loaded.Value);
			Assert.True(loaded.TextStyle.RenderInsideTable);
			Assert.False(loaded.TextStyle.DisplayTextAtBottom);
			Assert.Equal(Color.Blue, loaded.TextStyle.ForeColor);
		}

		[Fact]
		public void FilterSettingsConvertToAndFromTheirString()
		{
			TypeConverter converter = TypeDescriptor.GetConverter(typeof(FilterSettings));
			// The four parts map to FilterType, AlphaOpacity, GlowStrength and GlowColor, in that
			// order.
			FilterSettings settings = (FilterSettings)converter.ConvertFromInvariantString("Glow,50,10,Red");
			Assert.Equal(GaugeFilterType.Glow, settings.FilterType);
			Assert.Equal(50, settings.AlphaOpacity);
			Assert.Equal(10, settings.GlowStrength);
			Assert.Equal(Color.Red, settings.GlowColor);
			Assert.Equal("Glow,50,10,Red", converter.ConvertToInvariantString(settings));

			settings.GlowColor = Color.FromArgb(1, 2, 3);
			settings = (FilterSettings)converter.ConvertFromInvariantString(converter.ConvertToInvariantString(settings));
			// The unnamed color is compared through ToArgb, since Color equality also compares the
			// name and state.
			Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), settings.GlowColor.ToArgb());

			// A string with only three parts is rejected.
			Assert.Throws<ArgumentException>(() => converter.ConvertFromInvariantString("Glow,50,10"));
		}

		[Fact]
		public void AutoFormatsApplyTheirPresets()
		{
			GaugeBar gauge = new GaugeBar();
			new SimpleAutoFormat().Apply(gauge);
			Assert.Equal("{0:0}", gauge.FormatString);
			Assert.Equal(4, gauge.Segments);
			Assert.Equal("Verdana", gauge.TextStyle.Font.Name);
			Assert.Equal(FontUnit.Point(8), gauge.TextStyle.Font.Size);
			Assert.True(gauge.TextStyle.DisplayTextAtBottom);
			Assert.False(gauge.TextStyle.RenderInsideTable);

			// The second format, applied to the same gauge, overwrites the values the first one
			// set.
			new PercentageAutoFormat().Apply(gauge);
			Assert.Equal(10, gauge.Segments);
			Assert.Equal("Tahoma", gauge.TextStyle.Font.Name);
			Assert.False(gauge.TextStyle.DisplayTextAtBottom);
			Assert.Equal("0%", string.Format(CultureInfo.InvariantCulture, gauge.FormatString, 0f));
			// The percentage format rounds to whole numbers: 42.6 gives 43%.
			Assert.Equal("43%", string.Format(CultureInfo.InvariantCulture, gauge.FormatString, 42.6f));
		}
	}
}
