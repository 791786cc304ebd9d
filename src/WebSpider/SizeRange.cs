using System;

namespace Velrinia.WebSpider
{
	/// <summary>
	/// A file size range. Each bound has its own unit, an index into
	/// FileTypeSizeCustomizationForm.FILE_SIZE_UNITS (bytes, KB, MB, GB); -1 means no bound.
	/// </summary>
	[Serializable]
	public class SizeRange : ICloneable
	{
		public double from = -1;
		public double to = -1;
		public int unitFrom = 0;
		public int unitTo = 0;

		public SizeRange()
		{
		}

		public SizeRange(double from, int unitFrom, double to, int unitTo)
		{
			this.from = from;
			this.unitFrom = unitFrom;
			this.to = to;
			this.unitTo = unitTo;
		}

		public static long toBytes(double size, int unit)
		{
			return (long)(size * Math.Pow(1024, unit));
		}

		public long getFromBytes()
		{
			return toBytes(from, unitFrom);
		}

		public long getToBytes()
		{
			return toBytes(to, unitTo);
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
