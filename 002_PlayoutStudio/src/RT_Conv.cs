using System;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace PlayoutStudio
{
	/// <summary>
	/// Lets property editors show and accept 100-nanosecond times as timecode text.
	/// </summary>
	public class RT_Conv : TypeConverter
	{
		/// <summary>
		/// Shared by every instance; a frame rate of zero falls back to 25 fps.
		/// </summary>
		public static MGPLAYOUTLib.VID_PROPS m_vidProps = new MGPLAYOUTLib.VID_PROPS();

		//
		// Converts a value as represented by a 64-bit signed integer representing
		// the number of 100-nanosecond units, to an equivalent string notation
		// format - hr:min:sec:frame (frame value resets to 0 after it reaches FPS number),
		// with respect to the project frame rate
		//
		public static string RT2String(long lValue)
		{
			long secs = lValue / 10000000;

			long hrs = secs / (60 * 60);
			long mins = (secs % (60 * 60)) / 60;
			long sec = secs % 60;
			// The sub-second remainder becomes frames, truncated: at 25 fps, 0.5 s (5,000,000
			// units) gives frame 12.
			long frame = (long)((lValue % 10000000) * (m_vidProps.dblRate == 0 ? 25.0 : m_vidProps.dblRate) / 10000000);

			return hrs.ToString("00") + ":" + mins.ToString("00") + ":" + sec.ToString("00") + ":" + frame.ToString("00");
		}

		//
		// Converts a value representing a time value as string
		// hr:min:sec:frame into a 64-bit signed integer representing the same
		// time value in terms of 100-nanosecond units, with respect to the project frame rate
		//
		public static long String2RT(string strValue)
		{
			long seconds = 0, tmp2 = 0;
			int tmp2sum = 0, mul = 1, div = 0;

			// Scans right to left, so the last unlabelled field is frames, then seconds, minutes
			// and hours.
			for (int i = strValue.Length - 1; i >= 0; i--)
			{
				if (strValue[i] >= '0' && strValue[i] <= '9')
				{
					tmp2sum += (((int)strValue[i] - 48) * mul);
					mul = mul * 10;
				}
				// A letter labels the digits before it, so "5m" counts five minutes whatever its
				// position.
				if (strValue[i] == ':' || strValue[i] == 'H' || strValue[i] == 'h'
					|| strValue[i] == 'M' || strValue[i] == 'm'
					|| strValue[i] == 'S' || strValue[i] == 's'
					|| strValue[i] == 'F' || strValue[i] == 'f' || i == 0)
				{
					// Only one frame field is kept; a later one replaces it rather than adding.
					if (div == 0)
					{
						tmp2 = (long)tmp2sum;
					}
					else if (div == 1)
					{
						seconds += tmp2sum;
					}
					else if (div == 2)
					{
						seconds += (tmp2sum * 60);
					}
					else if (div == 3)
					{
						seconds += (tmp2sum * 3600);
					}

					if (strValue[i] == 'H' || strValue[i] == 'h')
					{
						div = 3;
					}
					else if (strValue[i] == 'M' || strValue[i] == 'm')
					{
						div = 2;
					}
					else if (strValue[i] == 'S' || strValue[i] == 's')
					{
						div = 1;
					}
					else if (strValue[i] == 'F' || strValue[i] == 'f')
					{
						div = 0;
					}
					else
					{
						div++;
					}

					tmp2sum = 0; mul = 1;
				}
			}

			// Frames become a fraction of a second: 10 frames at 25 fps adds 4,000,000 units. It is
			// rounded up, so the value lies inside its frame and RT2String reads the same frame back.
			long rv = (long)Math.Ceiling((seconds * 10000000) + (tmp2 * 10000000) / (m_vidProps.dblRate == 0 ? 25.0 : m_vidProps.dblRate));

			return rv;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}
			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
		{
			if (value is string)
			{
				return String2RT((string)value);
			}
			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				// Throws if the value is not a boxed long.
				return RT2String((long)value);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

	}
}
