using System;

/// <summary>
/// The player's race position display, which Starter enables when the race begins.
/// </summary>
[Serializable]
public class player_pos_gui : UnityEngine.MonoBehaviour
{
}
