/*
 * On Start, overwrites the saved Money and Diamonds PlayerPrefs values with this component's
 * inspector values.
 */
using System;

[Serializable]
public class cheat : UnityEngine.MonoBehaviour
{
    public int Money;
    public int Diamonds;
    public cheat()
    {
    }

    public virtual new void Start()     
    {
        UnityEngine.PlayerPrefs.SetInt("Money", Money);
        UnityEngine.PlayerPrefs.SetInt("Diamonds", Diamonds);
    }

    public virtual new void Main()
    {
    }
}
