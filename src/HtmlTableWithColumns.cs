/*
 * Extends an HTML table so that its column controls are written out ahead of its rows.
 */
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace zalnoRo.WebControls
{
	public class HtmlTableWithColumns : HtmlTable
	{
		private HtmlTableColumnControlCollection _columns;
		public HtmlTableColumnControlCollection Columns
		{
			get
			{
				// Created on first access and bound to this table, so reading Columns never
				// returns null.
				if (_columns == null)
					_columns = new HtmlTableColumnControlCollection(this);
				return _columns;
			}
		}

		protected override void RenderChildren(HtmlTextWriter writer)
		{
			// Columns are rendered before base.RenderChildren writes the rows, which puts them at
			// the start of the table markup.
			foreach (HtmlTableColumn column in Columns)
				column.RenderControl(writer);
			base.RenderChildren(writer);
		}
	}
}
