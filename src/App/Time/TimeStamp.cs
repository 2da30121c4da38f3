/*
 * Holds a time as four separate long parts (year, day, hour, minute), each settable on its own
 * with no range check and no carry from one part into the next.
 */
namespace App.Time
{
	public class TimeStamp
	{
		private long year;

		private long day;

		private long hour;

		private long minute;

		public long Year
		{
			get
			{
				return year;
			}
			set
			{
				year = value;
			}
		}

		public long Day
		{
			get
			{
				return day;
			}
			set
			{
				day = value;
			}
		}

		public long Hour
		{
			get
			{
				return hour;
			}
			set
			{
				hour = value;
			}
		}

		public long Min
		{
			get
			{
				return minute;
			}
			set
			{
				minute = value;
			}
		}

		/// <summary>
		/// Each argument is stored through its property exactly as given, so a minute of 75 stays
		/// 75 rather than becoming one hour and fifteen minutes.
		/// </summary>
		public TimeStamp(long year, long day, long hour, long minute)
		{
			Year = year;
			Day = day;
			Hour = hour;
			Min = minute;
		}
	}
}
