/// <summary>
/// Seven game states with implicit values, from Ready as 0 to Failed as 6.
/// </summary>
public enum GameState
{
    Ready,
    Playing,
    Pause,
    Restart,
    Idle,
    Finish,
    Failed,
}
