/*
 * Groups a gauge filter's settings (the filter type, glow color and strength, and alpha opacity)
 * into one object that a designer can edit as a nested property.
 */
using System.ComponentModel;
using zalnoRo.WebControls.Design;

namespace zalnoRo.WebControls
{
	/// <summary>
	/// The named converter handles conversion of this object, and every property below is marked
	/// NotifyParentProperty(true), so an edit to one is reported as a change to the owning
	/// property.
	/// </summary>
	[TypeConverter(typeof(GaugeFilterSettingsConverter))]
	public class FilterSettings
	{
		/// <summary>
		/// Starts at None, so a new instance asks for no filter until FilterType is set.
		/// </summary>
		private GaugeFilterType _type = GaugeFilterType.None;
		[Description("Gets and sets the type of the filter to use")]
		[NotifyParentProperty(true)]
		public GaugeFilterType FilterType {get {return _type;} set {_type = value;}}

		private System.Drawing.Color _glowColor;
		[Description("Gets and sets the color of the border")]
		[NotifyParentProperty(true)]
		public System.Drawing.Color GlowColor {get {return _glowColor;} set {_glowColor = value;}}

		/// <summary>
		/// Defaults of 5 here and 25 below hold until set, and neither setter checks a range.
		/// </summary>
		private int _glowStrength = 5;
		[Description("Indicates the width of the border")]
		[NotifyParentProperty(true)]
		public int GlowStrength {get {return _glowStrength;} set {_glowStrength = value;}}

		private int _alphaOpacity = 25;
		[Description("Indicates the percentage of opacity desired")]
		[NotifyParentProperty(true)]
		public int AlphaOpacity {get {return _alphaOpacity;} set {_alphaOpacity = value;}}
	}
}
