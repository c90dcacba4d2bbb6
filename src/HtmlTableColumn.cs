using System;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace zalnoRo.WebControls
{
	/// <summary>
	/// Adds support for attributes that are already supported on other table classes:
	/// align, valign and span.
	/// </summary>
	public class HtmlTableColumn : HtmlContainerControl
	{
		public HtmlTableColumn()
			: base("col")
		{
		}

		// Attributes
		/// <summary>
		/// Gets or sets the horizontal alignment of content within the cell.
		/// </summary>
		/// <value>The horizontal alignment of content within the cell.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public string Align
		{
			// A missing attribute reads as an empty string, so this getter never returns null.
			get
			{
				string s = Attributes["align"];
				return s == null ? string.Empty : s;
			}
			// Assigning "" removes the attribute rather than rendering align="".
			set { Attributes["align"] = MapStringAttributeToString(value); }
		}

		/// <summary>
		/// Gets or sets the vertical alignment of content within the cell.
		/// </summary>
		/// <value>The vertical alignment of content within the cell.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public string VAlign
		{
			get
			{
				string s = Attributes["valign"];
				return s == null ? string.Empty : s;
			}
			set { Attributes["valign"] = MapStringAttributeToString(value); }
		}

		/// <summary>
		/// Gets or sets the number of columns that the cell will span.
		/// </summary>
		/// <value>The number of columns that the cell will span.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		public int Span
		{
			get
			{
				string s = Attributes["span"];
				// -1 means no span attribute. Text in the markup that is not an integer makes this
				// getter throw.
				return s == null ? -1 : int.Parse(s, CultureInfo.InvariantCulture);
			}
			// Assigning -1 removes the attribute, matching the getter's -1 for a missing one.
			set { Attributes["span"] = MapIntegerAttributeToString(value); }
		}

		// Behavior

		/// <summary>
		/// Gets or sets the inner HTML value - not supported.
		/// </summary>
		/// <exception cref="NotSupportedException">Always thrown.</exception>
		public override string InnerHtml
		{
			// Content comes only from child controls, so both inner text properties throw on get
			// and set.
			get { throw new NotSupportedException(string.Format("{0} doesn't support the InnerHtml property.", GetType().Name)); }

			set { throw new NotSupportedException(string.Format("{0} doesn't support the InnerHtml property.", GetType().Name)); }
		}

		/// <summary>
		/// Gets or sets the text between the beginning and ending tags.
		/// </summary>
		/// <returns>The text between the beginning and ending tags.</returns>
		/// <exception cref="NotSupportedException">Always thrown.</exception>
		public override string InnerText
		{
			get { throw new NotSupportedException(String.Format("{0} doesn't support the InnerText property.", GetType().Name)); }

			set { throw new NotSupportedException(String.Format("{0} doesn't support the InnerText property.", GetType().Name)); }
		}

		/// <summary>
		/// Renders the children controls
		/// </summary>
		/// <param name="writer">Writer</param>
		protected override void RenderChildren(HtmlTextWriter writer)
		{
			// Raises the indent for the children and lowers it again, so the indent level is
			// unchanged afterwards.
			writer.WriteLine();
			writer.Indent++;
			base.RenderChildren(writer);
			writer.Indent--;
		}

		/// <summary>
		/// Adds a new line before the begin tag
		/// </summary>
		/// <param name="writer">Writer</param>
		protected override void RenderBeginTag(HtmlTextWriter writer)
		{
			// The indent raised here is lowered only in RenderEndTag, so the two overrides must
			// stay paired.
			writer.WriteLine();
			writer.Indent++;
			base.RenderBeginTag(writer);
		}

		/// <summary>
		/// Renders the end tag
		/// </summary>
		/// <param name="writer">Writer</param>
		protected override void RenderEndTag(HtmlTextWriter writer)
		{
			base.RenderEndTag(writer);
			writer.Indent--;
		}

		// Helper methods
		private string MapStringAttributeToString(string s)
		{
			// Maps "" to null so the attribute is dropped. Null passes through unchanged.
			if (s != null && s.Length == 0) return null;
			return s;
		}

		private string MapIntegerAttributeToString(int n)
		{
			// -1 is the unset marker and other negative numbers are written as they are. Invariant
			// formatting writes 3 as "3" in any culture.
			if (n == -1) return null;

			return n.ToString(NumberFormatInfo.InvariantInfo);
		}
	}
}
