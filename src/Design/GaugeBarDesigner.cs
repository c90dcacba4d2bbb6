using System;
using System.Web.UI;
using System.Web.UI.Design;

namespace zalnoRo.WebControls.Design
{
	/// <summary>
	/// A custom ControlDesigner for our GaugeBar control.
	/// </summary>
	public class GaugeBarDesigner : System.Web.UI.Design.ControlDesigner
	{
		private GaugeBar _controlInstance;
		private bool _addNote;
		private float _originalValue;

		/// <summary>
		/// The design surface shows the stack trace of the error in place of the control.
		/// </summary>
		protected override string GetErrorDesignTimeHtml(Exception e)
		{
			/* Render the stack trace of the error. */
			return e.StackTrace;
		}

		public override void Initialize(System.ComponentModel.IComponent component)
		{
			_controlInstance = (GaugeBar)component;
			base.Initialize(component);
		}

		public override string GetDesignTimeHtml()
		{
			// A negative Value is replaced by a random one only while the markup is built, and
			// then restored.
			if (_controlInstance.Value < 0)
			{
				_originalValue = _controlInstance.Value;
				_controlInstance.Value = GetRandomNumber();

				_addNote = true;
			}
			else
				_addNote = false;

			if (_addNote)
			{
				const string NOTE = @"<div style=""font-size:7pt;font-family:verdana;text-align:left"">
These values are only for Design Time. At run-time, the control will bind using the VALUE and MAXIMUM variable.
</div> ";


				// Wraps the base markup and the note in a bordered box naming the component's type
				// and its site name.
				string designTimeHtml = string.Format(@"<div style=""font-family:verdana;font-size:7pt;border:1px solid black;padding:2px;text-align:left"">
	Instance of zalnoRo.WebControls.{0} named {1}<br />

	{2}
	{3}
	</div>"
					
					, this.Component.GetType().Name
					, this.Component.Site.Name
					, base.GetDesignTimeHtml()
					, NOTE);

				// The restore must follow base.GetDesignTimeHtml so that the stored Value is not
				// left random.
				_controlInstance.Value = _originalValue;
				return designTimeHtml;
			}
			return base.GetDesignTimeHtml();
		}

		protected override void OnClick(DesignerRegionMouseEventArgs e)
		{
			base.OnClick(e);
			// Redraws after every click on the control.
			UpdateDesignTimeHtml();
		}




		public override DesignerAutoFormatCollection AutoFormats
		{
			get
			{
				// Each read builds a new collection holding both presets.
				return new DesignerAutoFormatCollection
							{
								new SimpleAutoFormat(), 
								new PercentageAutoFormat()
							};
			}
		}


		#region Helper Methods

		/// <summary>
		/// Returns a random value below the Maximum of the GaugeBar Control
		/// for Design-Time mode.
		/// </summary>
		/// <returns>System.Int32</returns>
		private int GetRandomNumber()
		{
			// The upper bound is exclusive and Maximum is truncated: Maximum 100.7 gives 0 to 99.
			// A Maximum of 0 gives 0, and a Maximum below 0 throws.
			return new System.Random().Next(0, (int)_controlInstance.Maximum);
		}

		#endregion


	}
}
