/*
 * Extends the table item style with two text-placement flags: text at bottom, which defaults to
 * true, and render inside table, which defaults to false. It carries both flags through view state
 * by wrapping the base style's state. The explicit IStateManager members route to the new save and
 * load methods here.
 */
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace zalnoRo.WebControls
{
	public class TextItemStyle : TableItemStyle, IStateManager
	{
		private bool _renderInsideTable;
		private bool _displayTextAtBottom;

		public TextItemStyle()
		{
			_displayTextAtBottom = true;
			_renderInsideTable = false;
		}

		[ NotifyParentProperty(true)]
		public bool RenderInsideTable
		{
			get { return _renderInsideTable; }
			set { _renderInsideTable = value; }
		}

		[ NotifyParentProperty(true)]
		public bool DisplayTextAtBottom
		{
			get { return _displayTextAtBottom; }
			set { _displayTextAtBottom = value; }
		}



		#region IStateManager Members

		bool IStateManager.IsTrackingViewState
		{
			get { return IsTrackingViewState; }
		}

		void IStateManager.TrackViewState()
		{
			base.TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			return SaveViewState();
		}

		void IStateManager.LoadViewState(object state)
		{
			LoadViewState(state);
		}
		#endregion

		/// <summary>
		/// Never returns null. The shape is [base state, [renderInsideTable, displayTextAtBottom]].
		/// </summary>
		public new object SaveViewState()
		{
			object [] state= new object [2];

			state[0] = base.SaveViewState();
			object [] myState = new object [2];

			myState[0] = _renderInsideTable;
			myState[1] = _displayTextAtBottom;

			state[1] = myState;
			return state;
		}

		public new void LoadViewState(object state)
		{
			// Null state leaves both flags as they are. Any other value must have the array shape
			// that SaveViewState builds, or the casts throw.
			if (state == null)
			{
				return;
			}

			object [] myState = (object [])state;

			base.LoadViewState(myState[0]);

			object [] s = (object [])myState[1];
			_renderInsideTable = (bool)s[0];
			_displayTextAtBottom = (bool)s[1];

		}
	}
}
