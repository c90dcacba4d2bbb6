/*
 * Extends the Web Parts editor zone with Apply, OK and Cancel events, which fire after the base
 * zone handles a postback whose argument names that verb. Handlers are stored in the control's
 * Events list under static keys. Each protected On method looks up its key and calls the handler
 * if one is registered, and subclasses can override these methods to step in.
 */
using System;
using System.Security.Permissions;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;

namespace zalnoRo.WebControls.WebParts
{
	public class EditorZone : System.Web.UI.WebControls.WebParts.EditorZone
	{
		#region Events
		/// <summary>
		/// The key object's identity, not its value, picks this event's handler chain out of the
		/// Events list.
		/// </summary>
		private static readonly object applyEventKey = new object();
		public event EventHandler ApplyClicked
		{
			add
			{
				Events.AddHandler(applyEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(applyEventKey, value);
			}
		}

		protected virtual void OnApplyClicked(EventArgs e)
		{
			// The cast gives null when no handler was ever added, which the next line checks.
			EventHandler handler = Events[applyEventKey] as EventHandler;

			if (handler != null) handler(this, e);
		}

		private static readonly object okEventKey = new object();
		public event EventHandler OkClicked
		{
			add
			{
				Events.AddHandler(okEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(okEventKey, value);
			}
		}

		protected virtual void OnOkClicked(EventArgs e)
		{
			EventHandler handler = Events[okEventKey] as EventHandler;

			if (handler != null) handler(this, e);
		}

		private static readonly object cancelEventKey = new object();
		public event EventHandler CancelClicked
		{
			add
			{
				Events.AddHandler(cancelEventKey, value);
			}
			remove
			{
				Events.RemoveHandler(cancelEventKey, value);
			}
		}

		protected virtual void OnCancelClicked(EventArgs e)
		{
			EventHandler handler = Events[cancelEventKey] as EventHandler;

			if (handler != null) handler(this, e);
		}
		#endregion

		protected override void RaisePostBackEvent(string eventArgument)
		{
			// The base zone handles the argument first, so these events run after whatever it
			// does.
			base.RaisePostBackEvent(eventArgument);

			// Matching ignores case, so "OK" or "Apply" also fire, while a null argument or one
			// that matches no verb raises nothing.
			if (string.Equals(eventArgument, "apply", StringComparison.OrdinalIgnoreCase))
				OnApplyClicked(EventArgs.Empty);

			if (string.Equals(eventArgument, "ok", StringComparison.OrdinalIgnoreCase))
				OnOkClicked(EventArgs.Empty);

			if (string.Equals(eventArgument, "cancel", StringComparison.OrdinalIgnoreCase))
				OnCancelClicked(EventArgs.Empty);
		}
	}
}
