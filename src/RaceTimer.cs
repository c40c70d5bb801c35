using System;

/// <summary>
/// The race clock: StartNow keeps the Time.time at which the race started.
/// </summary>
[Serializable]
public class RaceTimer : UnityEngine.MonoBehaviour
{
    public float StartTime;

    public virtual void StartNow() => StartTime = UnityEngine.Time.time;
}
