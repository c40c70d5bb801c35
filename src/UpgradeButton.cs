/*
 * On click, plays the Button animation and sends UpdateValue to myMain, whose components receive
 * it by method name.
 */
using System;

[Serializable]
public class UpgradeButton : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject myMain;
    public UpgradeButton()
    {
    }

    public virtual new void Start()
    {
    }

    public virtual void OnClick()
    {
        animation.Play("Button");
        myMain.SendMessage("UpdateValue");
    }

    public virtual new void Main()
    {
    }
}
