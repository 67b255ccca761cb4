/// <summary>
/// Three gauge run states, Running, Pause and Stop, valued 0 through 2.
/// </summary>
public enum GaugeState
{
    Running,
    Pause,
    Stop,
}
