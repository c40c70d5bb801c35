using System;

[Serializable]
public class TipsLoader : UnityEngine.MonoBehaviour
{
    public string[] Tips;
    private string myTrack;
    public TipsLoader()
    {
    }

    public virtual new void Start()
    {
    }

    public virtual new void OnEnable()
    {
        myTrack = GameManager.myLevel;
        // Random.Range with int arguments excludes the upper bound, so tipNum is a valid index; with
        // an empty Tips array the loop does not run and the label keeps its text.
        var tipNum = UnityEngine.Random.Range(0,Tips.Length);
        for (int i = 0; i < Tips.Length; i++)
        {
            GetComponent<UILabel>().text = Tips[tipNum];
        }
        StartCoroutine_Auto(LoadLevel());
    }

    public virtual System.Collections.IEnumerator LoadLevel()
    {
        // The tip stays visible for 1.2 seconds before the chosen track, myTrack, is loaded.
        yield return new UnityEngine.WaitForSeconds(1.2f);
        UnityEngine.Application.LoadLevel(myTrack);
    }

    public virtual new void Main()
    {
    }
}
