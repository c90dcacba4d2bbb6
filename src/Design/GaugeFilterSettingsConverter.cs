/*
 * Turns FilterSettings into one string and back, so the value can be written as a single attribute
 * and edited as text. The string holds four parts joined by the culture's list separator, in a
 * fixed order: filter type name, AlphaOpacity, GlowStrength and GlowColor. The standard int and
 * Color type converters format the numbers and the color. ConvertFrom reads the parts back in the
 * same order, so the two methods must change together.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace zalnoRo.WebControls.Design
{
	public class GaugeFilterSettingsConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// The number of parts, shared by the join in ConvertTo and the split in ConvertFrom.
		/// </summary>
		private const int NumOfMembers = 4;
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
				return true;
			return base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(string))
				return true;
			if (destinationType == typeof(FilterSettings))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// Null is accepted here and becomes an empty string when the target is string.
			if (value != null && !(value is FilterSettings))
				throw new ArgumentException("Invalid value type. Expected FilterSettings.", "value");

			if (destinationType == typeof(string))
			{
				if (value == null)
					return String.Empty;

				FilterSettings settings = (FilterSettings)value;
				TypeConverter intConverter = TypeDescriptor.GetConverter(typeof(int));
				TypeConverter colorConverter = TypeDescriptor.GetConverter(typeof(System.Drawing.Color));
				string[] members = new string[NumOfMembers] { settings.FilterType.ToString(), (string)intConverter.ConvertTo(settings.AlphaOpacity, typeof(string)), (string)intConverter.ConvertTo(settings.GlowStrength, typeof(string)), (string)colorConverter.ConvertTo(context, culture, settings.GlowColor, typeof(string)) };
				// With a comma separator, a type named X, opacity 50, strength 3 and a red glow
				// give "X,50,3,Red".
				return String.Join(culture.TextInfo.ListSeparator, members);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// Null and empty input both yield a new FilterSettings with its own default values.
			if (value == null)
				return new FilterSettings();

			if (value is string)
			{
				string strValue = (string)value;
				if (strValue.Length == 0)
					return new FilterSettings();


				// Four parts are required and fewer throw. An unnamed color's own parts stay in the
				// fourth.
				string[] members = strValue.Split(new char[] { culture.TextInfo.ListSeparator[0] }, NumOfMembers);
				if (members.Length != NumOfMembers)
					throw new ArgumentException("Invalid FilterSettings string.", "value");

				FilterSettings res = new FilterSettings();

				// Enum.Parse is case-sensitive here and throws on a name that is not a
				// GaugeFilterType member.
				res.FilterType = (GaugeFilterType)Enum.Parse(typeof(GaugeFilterType), members[0]);

				TypeConverter intConverter = TypeDescriptor.GetConverter(typeof(int));
				res.AlphaOpacity = (int)intConverter.ConvertFrom(context, culture, members[1]);
				res.GlowStrength = (int)intConverter.ConvertFrom(context, culture, members[2]);

				TypeConverter colorConverter = TypeDescriptor.GetConverter(typeof(System.Drawing.Color));
				res.GlowColor = (System.Drawing.Color)colorConverter.ConvertFrom(context, culture, members[3]);

				return res;
			}

			return base.ConvertFrom(context, culture, value);
		}

	}
}
