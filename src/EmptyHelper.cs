/// <summary>
/// Internal class with only an empty public constructor; it holds no state.
/// </summary>
internal class EmptyHelper
{
    public EmptyHelper()
    {
    }
}
