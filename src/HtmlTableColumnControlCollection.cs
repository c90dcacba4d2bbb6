using System.Web.UI;

namespace zalnoRo.WebControls
{
	/// <summary>
	/// The HtmlTableColumn controls of an HtmlTableWithColumns, which renders them before its rows.
	/// </summary>
	public class HtmlTableColumnControlCollection : ControlCollection
	{
		public HtmlTableColumnControlCollection(HtmlTableWithColumns owner)
			: base(owner)
		{
		}
	}
}
