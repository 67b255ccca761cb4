/// <summary>
/// Plain value type grouping a friend's identifiers, name, string level, and three flags.
/// </summary>
public struct FriendInfoData
{
    public string ID;
    public string Name;
    public string FacebookID;
    public string Level;
    public bool IsEnableLike;
    public bool IsEnableFishing;
    public bool IsEnableHelp;
}
