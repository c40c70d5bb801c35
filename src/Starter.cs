/*
 * Runs the pre-race sequence. Start finds the player by tag, and the enemy too unless the mode is
 * TimeTrial, then runs StartAnim. StartAnim holds every car and the follow camera idle while two
 * camera clips play, then starts StartRace. StartRace switches to the follow camera, runs the
 * countdown, hands control to the player, the AI and the timer, and destroys this object.
 */
using System;

[Serializable]
public class Starter : UnityEngine.MonoBehaviour
{
    public int countMax;
    private int countDown;
    public UILabel LabelText;
    public UnityEngine.GameObject[] LabelsObjs;
    public UnityEngine.GameObject Enemy;
    public UnityEngine.GameObject Player;
    public UnityEngine.GameObject FollowCamera;
    public UnityEngine.Camera myCam;
    public RaceTimer UITimer;
    public UnityEngine.GameObject[] UIContents;
    public UnityEngine.AudioClip StarterSound;
    public Starter()
    {
    }

    public virtual new void Start()
    {
        if(GameManager.GameType != "TimeTrial")            
        {
            Enemy = UnityEngine.GameObject.FindWithTag("Enemy");
        }
        Player = UnityEngine.GameObject.FindWithTag("Player");
        StartCoroutine_Auto(StartAnim());
    }

    public virtual new void Update()
    {
    }

    public virtual System.Collections.IEnumerator StartRace()
    {
        FollowCamera.GetComponent<UnityEngine.Camera>().enabled = true;
        FollowCamera.GetComponent<UnityEngine.AudioListener>().enabled = true;
        myCam.enabled = false;
        // The follow camera's listener has just been enabled, so this object's own listener is
        // removed to keep the two from running at once.
        UnityEngine.Object.Destroy(GetComponent<UnityEngine.AudioListener>());
        audio.PlayOneShot(StarterSound);
        countDown = countMax;
        // Counts from countMax down to 0 inclusive, so LabelsObjs needs at least countMax + 1
        // entries. With countMax 3, labels 3, 2, 1 and 0 each show for one second, four seconds in
        // all.
        while(countDown > -1)
        {
            LabelsObjs[countDown].SetActive(true);
            yield return new UnityEngine.WaitForSeconds(1);
            LabelsObjs[countDown].SetActive(false);
            countDown--;
        }
        if(GameManager.GameType != "TimeTrial")
        {
            Enemy.GetComponent<CarAIControl>().enabled = true;
        }
        for(int i = 0; i < UIContents.Length; i++)
        {
            UIContents[i].SetActive(true);
        }
        Player.GetComponent<CarUserControl>().enabled = true;
        Player.GetComponent<player_pos_gui>().enabled = true;
        UITimer.StartNow();
        // Destroying this object ends the coroutine, and the race then runs on the components
        // enabled above.
        UnityEngine.Object.Destroy(gameObject);
    }

    public virtual System.Collections.IEnumerator StartAnim()
    {
        // Enemy is looked up only outside TimeTrial, so each Enemy access sits behind the same
        // check.
        if(GameManager.GameType != "TimeTrial")
            Enemy.GetComponent<CarAIControl>().enabled = false;
        FollowCamera.GetComponent<UnityEngine.Camera>().enabled = false;
        FollowCamera.GetComponent<UnityEngine.AudioListener>().enabled = false;
        Player.GetComponent<CarUserControl>().enabled = false;
        // Nothing here starts CamAnimation1; the wait only uses its length before CamAnimation2 is
        // queued.
        yield return new UnityEngine.WaitForSeconds(animation["CamAnimation1"].length);
        animation.PlayQueued("CamAnimation2");
        yield return new UnityEngine.WaitForSeconds(animation["CamAnimation2"].length);
        StartCoroutine_Auto(StartRace());
    }

    public virtual new void Main()
    {
    }
}
