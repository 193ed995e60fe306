/*
 * Binding converter that maps a value on a logarithmic scale from 1/Base to Base onto a linear
 * scale from Min to Max; ConvertBack applies the inverse and rounds the result.
 */
using System;
using System.Windows.Data;
using System.Globalization;

using Core = ZentaNia.Core;
using Math = System.Math;
using Calculation = ZentaNia.Calculation;


namespace ZentaNia.Elements
{
	public class EfficiencyConverter : IValueConverter
	{
		
		public double Base { get; set; }
		
		public double Min { get; set; }
		public double Max { get; set; }
		
		public EfficiencyConverter()
		{
			Base = 5; Min = 0; Max = 10;
		}

		private double LogL { get { return Math.Log(1 / Base); } }
		private double LogR { get { return Math.Log(Base); } }
		private double LogW { get { return LogR - LogL; } }

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			Core.Contract.IsTrue(!double.IsNaN(Base));
			Core.Contract.IsTrue(Base >= 1);
			var X = System.Convert.ToDouble(value);
			return Log2Lin(X);
		}

		public double Lin2Log(double X)
		{
			Core.Contract.InRange(X, Min, Max);
			double L = LogL + (X - Min)*LogW/(Max - Min);
			return Math.Pow(Math.E, L);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var X = System.Convert.ToDouble(value);
			return Calculation.Numbers.Round1(Lin2Log(X));
		}

		/// <summary>
		/// With the defaults Base 5, Min 0, Max 10: Z = 1 gives LogZ 0, so Y = (0 + ln 5) * 10 / (2
		/// ln 5) = 5; Z = 5 gives 10 and Z = 0.2 gives 0.
		/// </summary>
		public double Log2Lin(double Z)
		{
			var LogZ = Math.Log(Z);
			var Y = (LogZ - LogL) * (Max - Min) / LogW + Min;
			return Y;
		}

	}
}
