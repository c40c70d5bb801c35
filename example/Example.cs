// The start: does the engine's part for each script of src/ (loads a scene, builds the objects that the
// script expects, calls its Unity callbacks in Unity's order) and prints what the script did.
using System;
using UnityEngine;

public static class Example
{
    public static void Main()
    {
        Race(null);
        Race("TimeTrial");

        foreach (var track in new[] { GameManager.myLevel, "DesertTrack" })
        {
            GameManager.myLevel = track;
            var loader = LoadingScreen(new[] { "Brake before the corner", "Drift to fill the boost" });
            Console.WriteLine($"Loading screen: tip \"{loader.GetComponent<UILabel>().text}\", level loaded {Application.loadedLevelName}");
        }

        PlayerPrefs.SetInt("SelectedIndex", 1);
        PlayerPrefs.SetInt("1Tire", 2);
        PlayerPrefs.SetInt("1Vinyl", 1);
        var tyres = TyreGarage();
        var vinyls = VinylGarage();
        Garage("Tyres", tyres.CarMats[1], tyres.OnEnable, () => { tyres.GetCarVales(1); tyres.GetTyreVales(0); tyres.ChangeTyre(); }, tyres.OnDisable, tyres.SetDefault);
        Garage("Vinyls", vinyls.CarMats[1], vinyls.OnEnable, () => { vinyls.GetCarVales(1); vinyls.GetVinylVales(0); vinyls.ChangeVinyl(); }, vinyls.OnDisable, vinyls.SetDefault);
        PlayerPrefs.SetInt("SelectedIndex", 0);
        tyres.OnEnable();
        vinyls.OnEnable();
        Console.WriteLine($"Garage, car 0 with nothing saved: {tyres.CarMats[0].mainTexture.name}, {vinyls.CarMats[0].mainTexture.name}");

        var button = UpgradeScene(true);
        button.OnClick();
        Console.WriteLine($"Upgrade button: played {string.Join(", ", button.animation.played)}, UpdateValue ran {button.myMain.GetComponent<UpgradePanel>().updates} time(s)");
        UpgradeScene(false).OnClick();
        Console.WriteLine("Upgrade button, myMain with no receiver: the error above, nothing thrown");

        PlayerPrefs.SetInt("Money", 10);
        PlayerPrefs.SetInt("Diamonds", 1);
        CheatScene().Start();
        Console.WriteLine($"Cheat: Money {PlayerPrefs.GetInt("Money")}, Diamonds {PlayerPrefs.GetInt("Diamonds")}");
    }

    static void Race(string gameType)
    {
        GameManager.GameType = gameType;
        var starter = RaceScene();
        var start = Time.time;
        starter.Start();
        Console.WriteLine($"Race ({gameType ?? "with a rival"}): played {string.Join(", ", starter.animation.played)} and {starter.audio.played[0].name}; "
            + $"player control {starter.Player.GetComponent<CarUserControl>().enabled}, rival AI {starter.Enemy?.GetComponent<CarAIControl>().enabled.ToString() ?? "none"}, "
            + $"labels shown {Array.FindAll(starter.LabelsObjs, l => l.activeSelf).Length}, UI shown {Array.TrueForAll(starter.UIContents, u => u.activeSelf)}, "
            + $"timer started {starter.UITimer.StartTime - start} s after Start, starter destroyed {!starter.gameObject.activeSelf}");
    }

    static void Garage(string what, Material shown, Action onEnable, Action preview, Action onDisable, Action setDefault)
    {
        Console.Write($"{what}, car 1:");
        foreach (var (step, run) in new[] { ("OnEnable", onEnable), ("preview", preview), ("OnDisable", onDisable), ("preview", preview), ("SetDefault", setDefault) })
        {
            run();
            Console.Write($" {step} {shown.mainTexture.name};");
        }
        Console.WriteLine();
    }

    // The race scene: the starter with its camera, listener, audio and camera animations (2 s and 3 s),
    // the "Player" car, the "Enemy" car unless the game is a TimeTrial, the follow camera, countMax 3
    // with four hidden count labels, hidden UI and the race timer.
    public static Starter RaceScene()
    {
        Application.LoadLevel("Race");
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<CarUserControl>();
        player.AddComponent<player_pos_gui>().enabled = false;
        if (GameManager.GameType != "TimeTrial")
            new GameObject("Enemy") { tag = "Enemy" }.AddComponent<CarAIControl>();
        var follow = new GameObject("FollowCamera");
        follow.AddComponent<Camera>();
        follow.AddComponent<AudioListener>();
        var obj = new GameObject("Starter");
        obj.AddComponent<AudioListener>();
        obj.AddComponent<AudioSource>();
        var animation = obj.AddComponent<Animation>();
        animation["CamAnimation1"].length = 2;
        animation["CamAnimation2"].length = 3;
        animation.Play("CamAnimation1");
        var starter = obj.AddComponent<Starter>();
        starter.myCam = obj.AddComponent<Camera>();
        starter.FollowCamera = follow;
        starter.countMax = 3;
        starter.LabelsObjs = Hidden("Label", 4);
        starter.UIContents = Hidden("UI", 2);
        starter.UITimer = new GameObject("Timer").AddComponent<RaceTimer>();
        starter.StarterSound = new AudioClip { name = "StarterSound" };
        return starter;
    }

    static GameObject[] Hidden(string name, int count)
    {
        var objects = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            objects[i] = new GameObject(name + i);
            objects[i].SetActive(false);
        }
        return objects;
    }

    // The loading screen: a label with the TipsLoader, enabled.
    public static TipsLoader LoadingScreen(string[] tips)
    {
        Application.LoadLevel("Loading");
        var obj = new GameObject("Tip");
        obj.AddComponent<UILabel>();
        var loader = obj.AddComponent<TipsLoader>();
        loader.Tips = tips;
        loader.OnEnable();
        return loader;
    }

    static T[] Named<T>(string name, int count) where T : UnityEngine.Object, new()
    {
        var objects = new T[count];
        for (int i = 0; i < count; i++)
            objects[i] = new T { name = name + i };
        return objects;
    }

    // The garage: two cars' materials, three tyre textures and three vinyls a car.
    public static TyreManager TyreGarage()
    {
        var tyres = new GameObject("Tyres").AddComponent<TyreManager>();
        tyres.CarMats = Named<Material>("Car", 2);
        tyres.TyreTexs = Named<Texture>("Tyre", 3);
        return tyres;
    }

    public static VinylManager VinylGarage()
    {
        var vinyls = new GameObject("Vinyls").AddComponent<VinylManager>();
        vinyls.CarMats = Named<Material>("Car", 2);
        vinyls.VinylsLists = new[] { new TextureList { textures = Named<Texture>("Car0Vinyl", 3) }, new TextureList { textures = Named<Texture>("Car1Vinyl", 3) } };
        return vinyls;
    }

    // The cheat, with Money 5000 and Diamonds 40 set in the inspector.
    public static cheat CheatScene()
    {
        var cheat = new GameObject("Cheat").AddComponent<cheat>();
        cheat.Money = 5000;
        cheat.Diamonds = 40;
        return cheat;
    }

    // The upgrade panel of the scene stands in here: it only counts the UpdateValue calls.
    public class UpgradePanel : MonoBehaviour
    {
        public int updates;

        public void UpdateValue() => updates++;
    }

    // A button with its press animation, whose myMain holds the panel or no receiver at all.
    public static UpgradeButton UpgradeScene(bool withPanel)
    {
        var main = new GameObject("UpgradeMain");
        if (withPanel)
            main.AddComponent<UpgradePanel>();
        var obj = new GameObject("UpgradeButton");
        obj.AddComponent<Animation>();
        var button = obj.AddComponent<UpgradeButton>();
        button.myMain = main;
        return button;
    }
}
