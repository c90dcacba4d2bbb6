using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using zalnoRo.WebControls.Design;

namespace zalnoRo.WebControls
{
	/// <summary>
	/// Draws a horizontal gauge: a table with one row of Segments cells, of which the share
	/// Value / Maximum is filled with the ForeColor, and the text of the value styled by TextStyle.
	/// </summary>
	[Designer(typeof(GaugeBarDesigner))]
	public class GaugeBar : WebControl
	{
		/// <summary>
		/// Filled cells take this color while the page sets no ForeColor.
		/// </summary>
		private static readonly Color DefaultFillColor = Color.Green;

		/// <summary>
		/// Gets or sets the value shown. A negative value means the gauge is not bound yet.
		/// </summary>
		[Category("Data")]
		[DefaultValue(-1f)]
		public float Value
		{
			get
			{
				object o = ViewState["Value"];
				if (o != null) return (float)o;
				return -1;
			}
			set
			{ ViewState["Value"] = value; }
		}

		[Category("Data")]
		[DefaultValue(100f)]
		public float Maximum
		{
			get
			{
				object o = ViewState["Maximum"];
				if (o != null) return (float)o;
				return 100;
			}
			set
			{ ViewState["Maximum"] = value; }
		}

		[Category("Appearance")]
		[DefaultValue(10)]
		public int Segments
		{
			get
			{
				object o = ViewState["Segments"];
				if (o != null) return (int)o;
				return 10;
			}
			set
			{ ViewState["Segments"] = value; }
		}

		/// <summary>
		/// Gets or sets the format of the text, with the Value as {0}.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue("{0}")]
		public string FormatString
		{
			get
			{
				string value = (string)ViewState["FormatString"];
				if (value != null) return value;
				return "{0}";
			}
			set
			{ ViewState["FormatString"] = value; }
		}

		private TextItemStyle _textStyle;
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public TextItemStyle TextStyle
		{
			get
			{
				if (_textStyle == null)
				{
					_textStyle = new TextItemStyle();
					if (IsTrackingViewState)
						((IStateManager)_textStyle).TrackViewState();
				}
				return _textStyle;
			}
		}

		private FilterSettings _glowEffect;
		[Category("Appearance")]
		[NotifyParentProperty(true)]
		[Editor(typeof(GaugeFilterSettingsEditor), typeof(UITypeEditor))]
		public FilterSettings GlowEffect
		{
			get
			{
				if (_glowEffect == null)
					_glowEffect = new FilterSettings();
				return _glowEffect;
			}
			set
			{ _glowEffect = value; }
		}

		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_textStyle != null)
				((IStateManager)_textStyle).TrackViewState();
		}

		protected override object SaveViewState()
		{
			// Layout is [control state, TextStyle state].
			return new object[] { base.SaveViewState(), _textStyle == null ? null : ((IStateManager)_textStyle).SaveViewState() };
		}

		protected override void LoadViewState(object savedState)
		{
			if (savedState == null)
				return;

			object[] state = (object[])savedState;
			base.LoadViewState(state[0]);
			if (state[1] != null)
				((IStateManager)TextStyle).LoadViewState(state[1]);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (!TextStyle.RenderInsideTable && !TextStyle.DisplayTextAtBottom)
				RenderText(writer, HtmlTextWriterTag.Div);

			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "1");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			AddEffectToRender(writer);
			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			if (TextStyle.RenderInsideTable && !TextStyle.DisplayTextAtBottom)
				RenderTextRow(writer);

			// Negative values fill no cell and values above Maximum fill them all.
			int filled = (int)System.Math.Round(Segments * Value / Maximum);
			string fillColor = ColorTranslator.ToHtml(ForeColor.IsEmpty ? DefaultFillColor : ForeColor);
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			for (int i = 0; i < Segments; i++)
			{
				if (i < filled)
					writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, fillColor);
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				writer.Write("&nbsp;");
				writer.RenderEndTag();
			}
			writer.RenderEndTag();

			if (TextStyle.RenderInsideTable && TextStyle.DisplayTextAtBottom)
				RenderTextRow(writer);

			writer.RenderEndTag();

			if (!TextStyle.RenderInsideTable && TextStyle.DisplayTextAtBottom)
				RenderText(writer, HtmlTextWriterTag.Div);
		}

		private void RenderTextRow(HtmlTextWriter writer)
		{
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);
			writer.AddAttribute(HtmlTextWriterAttribute.Colspan, Segments.ToString(CultureInfo.InvariantCulture));
			RenderText(writer, HtmlTextWriterTag.Td);
			writer.RenderEndTag();
		}

		private void RenderText(HtmlTextWriter writer, HtmlTextWriterTag tag)
		{
			TextStyle.AddAttributesToRender(writer, this);
			writer.RenderBeginTag(tag);
			writer.WriteEncodedText(string.Format(FormatString, Value));
			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes the GlowEffect as a style of the gauge's table: standard CSS, or the old IE
		/// filters where the Web.config asks for legacy rendering.
		/// </summary>
		private void AddEffectToRender(HtmlTextWriter writer)
		{
			FilterSettings effect = GlowEffect;
			if (effect.FilterType == GaugeFilterType.None)
				return;

			bool legacy = Helpers.EnableLegacyRendering();
			string color = ColorTranslator.ToHtml(effect.GlowColor);
			if (effect.FilterType == GaugeFilterType.Glow)
			{
				if (legacy)
					writer.AddStyleAttribute("filter", string.Format(CultureInfo.InvariantCulture, "glow(color={0},strength={1})", color, effect.GlowStrength));
				else
					writer.AddStyleAttribute("box-shadow", string.Format(CultureInfo.InvariantCulture, "0 0 {0}px {1}", effect.GlowStrength, color));
			}
			else if (legacy)
				writer.AddStyleAttribute("filter", string.Format(CultureInfo.InvariantCulture, "alpha(opacity={0})", effect.AlphaOpacity));
			else
				writer.AddStyleAttribute("opacity", (effect.AlphaOpacity / 100.0).ToString(CultureInfo.InvariantCulture));
		}
	}
}
