/// <summary>
/// A player record held by gPlayer.
/// </summary>
public struct mPlayer
{
}
