/// <summary>
/// Two gauge behaviors with implicit values, Increase 0 and Decrease 1.
/// </summary>
public enum GaugeBehaviorState
{
    Increase,
    Decrease,
}
