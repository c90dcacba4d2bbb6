using System;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace zalnoRo.WebControls
{
	/// <summary>
	/// A text box for the number beside a drop-down whose item values are UnitType integers. Only
	/// Pixel and Percentage are offered.
	/// </summary>
	public sealed class UnitInput : CompositeControl
	{
		private DropDownList _type;
		private TextBox _value;

		private const int TextBoxColumns = 2;

		protected override void CreateChildControls()
		{
			Controls.Clear();
			_value = new TextBox();
			_value.Columns = TextBoxColumns;
			Controls.Add(_value);

			_type = new DropDownList();
			// Values use invariant text so that Type can parse them back with the invariant
			// culture.
			_type.Items.Add(new ListItem("px", ((int)UnitType.Pixel).ToString(CultureInfo.InvariantCulture)));
			_type.Items.Add(new ListItem("%", ((int)UnitType.Percentage).ToString(CultureInfo.InvariantCulture)));
			Controls.Add(_type);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// Render can run before CreateChildControls, so the children are built here if needed.
			EnsureChildControls();

			_value.ApplyStyle(ControlStyle);
			_value.RenderControl(writer);
			writer.Write("&nbsp;");
			_type.ApplyStyle(ControlStyle);
			_type.RenderControl(writer);
		}

		public UnitType Type
		{
			// Returns the enum default until the children exist.
			get { return _type == null ? default(UnitType) : (UnitType)int.Parse(_type.SelectedValue,CultureInfo.InvariantCulture); }
		}

		public Unit Unit
		{
			set
			{
				// Ensure the composite control is initialised
				EnsureChildControls();

				if (value == Unit.Empty)
				{
					// Just storing the value and the correct type should suffice to have the
					// value parsed correctly
					_value.Text = string.Empty;
					// Index 0 is "px".
					_type.SelectedIndex = 0;
					return;
				}

				// If the Unit has a value, we'll store sufficient information
				_value.Text = value.Value.ToString(CultureInfo.CurrentCulture);
				// Only Pixel and Percentage have list items; any other UnitType has no match here
				// and leaves the first, "px".
				_type.SelectedIndex = _type.Items.IndexOf(_type.Items.FindByValue(((int)value.Type).ToString(CultureInfo.InvariantCulture)));
			}
		}

		public string Value
		{
			// Raw text, not parsed. Text set through Unit is formatted with the current culture.
			get { return _value == null ? string.Empty : _value.Text; }
		}
	}
}
