using System.Linq;

namespace ZentaNia.Calculation
{
  /// <summary>
  /// Helper for deviation calculating background.
  /// </summary>
  public static class Deviator
  {
    /// <summary>
    /// Returns deviation background, using smoothing.
    /// </summary>
    public static DataOnRange<double> GetDeviation(DiagramDataItem workload, DiagramDataItem greenLine,
      AmountType calcMode, int smoothing) {
      // Zero fills norm days that lie outside the workload range.
      double zero = 0;
      // map sources to double[]
      DataOnRange<double> actualWorkloadData = workload.DoublesOfDiagram(calcMode),
        normData = greenLine.DoublesOfDiagram(calcMode);

      // The norm is moved onto the workload range before smoothing, so both arrays line up index
      // by index.
      if (smoothing > 0) {
        actualWorkloadData = Smoother.SmoothIt(actualWorkloadData, smoothing);
        normData = Smoother.SmoothIt(normData.ReposTo(actualWorkloadData.Range, zero), smoothing);
      } else
        normData = normData.ReposTo(actualWorkloadData.Range, zero);

      return actualWorkloadData.Data.Select((x, i) => GetDeviation(x, normData.Data[i])).ToArray()
        .PlaceOnRange(actualWorkloadData.Range);
    }
    /// <summary>
    /// Returns devation of one point.
    /// </summary>
    public static double GetDeviation(double actualWL, double normalWL) {
      // Result is a percentage of the norm: 6 actual against 8 norm gives 75. Where the norm is
      // zero or negative, 100 is returned.
      return normalWL > 0 ? ((100 * actualWL) / normalWL) : 100D;
    }
  }
}
