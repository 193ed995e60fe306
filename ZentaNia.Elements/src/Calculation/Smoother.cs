/*
 * Smooths data series with a centred moving average through ISmoothHelper, so one algorithm serves
 * both double and WorkAmount. Smooth fills a zero result array and smooths each run that
 * GetComponents yields from the source (IsZero is its predicate) into the same positions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
    public static class Smoother
    {
        /// <summary>
        /// Количество элементов от начала/конца ряда, участвующих в усреднении
        /// </summary>
        public static int GetSmoothArea(int smoothSize, int dataLength)
        {
            // Half the smoothing size, capped at a quarter of the data. Size 7 over 30 points
            // gives min(7, 15) / 2 = 3; over 4 points it gives min(7, 2) / 2 = 1.
            return Math.Min(smoothSize, dataLength/2)/2;
        }

        public static DataOnRange<double> SmoothIt(this DataOnRange<double> source, int smoothing)
        {
            Contract.IsTrue(smoothing > 0);
            var helper = Singleton.GetInstance<DoubleSmoothHelper>();

            if (SmoothingDiagramItem.UseWeekSmoothing(smoothing))
            {
                source = AverageByWeeks(source, helper);
            }
            // After weekly averaging, source holds the week-extended data, so the result lies on
            // that wider range.
            return Smooth(source.Data, smoothing, helper).PlaceOnRange(source.Range);
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public static T[] Smooth<T>(T[] sourceData, int smoothSize, ISmoothHelper<T> helper)
        {
            Contract.IsNotNull(sourceData);
            var area = GetSmoothArea(smoothSize, sourceData.Length);

            // Positions outside every run are never written and stay helper.Zero.
            var averagedData = Numbers
                .GetNumbers(sourceData.Length)
                .Select(x => helper.Zero)
                .ToArray();

            var arraySubsets = sourceData.GetComponents(x => helper.IsZero(x));

            foreach (var source in arraySubsets)
            {
                Smooth(
                    source,
                    new ArraySubset<T>(averagedData, source.First, source.Length),
                    area,
                    helper);
            }
            return averagedData;
        }

        static void Smooth<T>(ArraySubset<T> src_data, ArraySubset<T> data, int area, ISmoothHelper<T> helper)
        {
            // Indexes beyond either end of the run are padded with the average of its first or
            // last area values.
            var avgLeft = helper.Average(src_data.Take(area));
            var avgRight = helper.Average(src_data.Reverse().Take(area));

            var nums = Numbers.GetNumbers(-area, area).ToList();
            var len = src_data.Length;
            var avgLen = nums.Count;


            // Sum over the window centred on index 0. Each later step adds the value entering at i
            // + area and drops the one leaving at i - 1 - area, instead of re-summing the window.
            var avg = helper.Sum(nums.Select(ix => src_data.GetValidValue(ix, avgLeft, avgRight)));

            data[0] = helper.Div(avg, avgLen);

            for (var i=1;i<len;i++)
            {
            	avg = helper.Subtract(
                	helper.Add(avg, src_data.GetValidValue(i + area, avgLeft, avgRight)), 
                	src_data.GetValidValue(i - 1 - area, avgLeft, avgRight));
            	data[i] = helper.Div(avg, avgLen);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public static DataOnRange<T> AverageByWeeks<T>(DataOnRange<T> data, ISmoothHelper<T> helper)
        {
            Contract.IsNotNull(helper);

            var src_range = data.Range;
            var range = src_range.ExtendToWeeks();
            // Zero-padded days count in the first and last week averages.
            var extendedData = data.ReposTo(range, helper.Zero);
            
            Verify.IsTrue(extendedData.Range.Length%7 == 0);

            var weekCount = range.Length/7;

            for (var wn = 0; wn < weekCount; wn++)
            {
                var targetDays = Numbers.GetNumbers(7).Select(x => x + wn*7).ToList();

                // For example, 1, 2, 3, 4, 5, 0, 0 gives 15 / 7 for all seven days.
                var weekVal = helper.Average(targetDays.Select(x => extendedData.Data[x]));
                targetDays.ForEach(x => extendedData.Data[x] = weekVal);
            }

            return extendedData;
        }
    }
}
