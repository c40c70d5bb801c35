using System;

/// <summary>
/// What the menu (not part of this code) chose: the game type, and myLevel, the track that the
/// loading screen loads.
/// </summary>
[Serializable]
public class GameManager
{
    public static string GameType;
    public static string myLevel = "ToonTrack";
}
