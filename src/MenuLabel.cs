using System.ComponentModel;
using System.Web.UI;

namespace zalnoRo.WebControls
{
	/// <summary>
	/// The MenuLabel webcontrol is a drop-in replacement for the standard ASP.NET Label Webcontrol,
	/// it adds the ability to render two seperate &lt;span /&gt; tags either sides of the label's own
	/// HTML markup. These span tags can then be employed as virtual layers with special background images,
	/// enabling more flexible customisation of the markup.
	/// </summary>
	public class MenuLabel : System.Web.UI.WebControls.Label
	{
		/// <summary>
		/// Each default is used whenever the matching ViewState entry is null or empty, so
		/// assigning "" restores the default class name.
		/// </summary>
		public const string DefaultContentCssClassName = "t";
		public const string DefaultLeftSpanCssClassName = "l";
		public const string DefaultRightSpanCssClassName = "r";

		/// <summary>
		/// Gets or sets a value indicating whether the control renders two additional span tags
		/// either side of the rendering of the label itself.
		/// </summary>
		/// <value>
		/// 	<c>True</c> if the control must render two span tags either side of the main label tag;
		/// otherwise, <c>false</c>.
		/// </value>
		[Category("Appearence")]
		[Description("Determines whether to render extra 'span' tags before and after this control's markup.")]
		public bool RenderExtraTags
		{
			get
			{
				// Nothing stored in ViewState reads as false.
				object o = ViewState["RenderExtraTags"];
				if (o != null) return (bool)o;
				return false;
			}
			set
			{ ViewState["RenderExtraTags"] = value; }
		}

		/// <summary>
		/// Gets or sets the CssClass name that is to be applied as the 'class' attribute
		/// with the left span tag.
		/// </summary>
		/// <value>The left span CSS class.</value>
		[Category("Appearance")]
		[Description("Css class name for left span element used when 'RenderExtraTag' is true.")]
		public string LeftSpanCssClassName
		{
			get
			{
				string value = (string)ViewState["LeftSpanCssClassName"];
				if (!string.IsNullOrEmpty(value)) return value;
				return DefaultLeftSpanCssClassName;
			}
			set
			{ ViewState["LeftSpanCssClassName"] = value; }
		}

		/// <summary>
		/// Gets or sets the CssClass name that is to be applied as the 'class' attribute
		/// with the right span tag.
		/// </summary>
		/// <value>The right span CSS class.</value>
		[Category("Appearance")]
		[Description("Css class name for right span element used when 'RenderExtraTag' is true.")]
		public string RightSpanCssClassName
		{
			get
			{
				string value = (string)ViewState["RightSpanCssClassName"];
				if (!string.IsNullOrEmpty(value)) return value;
				return DefaultRightSpanCssClassName;
			}
			set
			{ ViewState["RightSpanCssClassName"] = value; }
		}

		/// <summary>
		/// Gets or sets the CssClass name that is to be applied as the 'class' attribute
		/// with the another span tag between the left and right span tags, that contain the
		/// main label.
		/// </summary>
		/// <value>The content CSS class.</value>
		[Category("Appearance")]
		[Description("Css class name for content element used when 'RenderExtraTag' is true.")]
		public string ContentCssClassName
		{
			get
			{
				string value = (string)ViewState["ContentCssClassName"];
				if (!string.IsNullOrEmpty(value)) return value;
				return DefaultContentCssClassName;
			}
			set
			{ ViewState["ContentCssClassName"] = value; }
		}

		/// <summary>
		/// Renders an additional two span tags either side of the labels own HTML markup,
		/// if the <see cref="RenderExtraTags"/> property is enabled.
		/// </summary>
		/// <param name="writer">Writer</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// The left span opens before the label's own markup. The right span, written after it,
			// contains its own empty span and closes the left one, so both checks must stay the
			// same or the markup is left unbalanced.
			if (RenderExtraTags)
				writer.Write(string.Format("<span class=\"{0}\">", LeftSpanCssClassName));

			// Applies the content CssClassName to the label in-between the left and right spans.
			// but only applies it if the developer has not set the CssClass property themselves.
			if (RenderExtraTags && string.IsNullOrEmpty(CssClass))
				CssClass = ContentCssClassName;

			// CssClass is assigned before base.Render so that the label's tag carries it. Because
			// it is stored, it stays set on later renders as well.
			base.Render(writer);

			// Result with the defaults: <span class="l">, then the label with class "t", then
			// <span class="r"></span></span>.
			if (RenderExtraTags)
				writer.Write(string.Format("<span class=\"{0}\"></span></span>", RightSpanCssClassName));
		}
	}
}
