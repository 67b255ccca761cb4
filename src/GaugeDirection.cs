/// <summary>
/// Gauge orientation choice, Horizontal as 0 or Vertical as 1, without behavior.
/// </summary>
public enum GaugeDirection
{
    Horizontal,
    Vertical,
}
