// The scripts of src/ in the scenes that the example start builds. The engine's state is static, so
// the tests stay in one class, which xunit runs one test at a time.
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void RaceWithRivalHandsOverControlAfterAnimationsAndCountdown()
    {
        // GameType is static and another test sets it to "TimeTrial", so it is reset here for
        // RaceScene to build the Enemy car whatever order the tests run in.
        GameManager.GameType = null;
        var starter = Example.RaceScene();
        // Time.time is static and only grows across tests, so the start is read here and the timer
        // is checked relative to it.
        var start = Time.time;
        starter.Start();

        Assert.Equal(new[] { "CamAnimation1", "CamAnimation2" }, starter.animation.played);
        Assert.True(starter.FollowCamera.GetComponent<Camera>().enabled);
        Assert.True(starter.FollowCamera.GetComponent<AudioListener>().enabled);
        Assert.False(starter.myCam.enabled);
        // The stub's Destroy takes a component off its object, so null here shows that the starter
        // removed its own listener.
        Assert.Null(starter.GetComponent<AudioListener>());
        Assert.Equal(new[] { starter.StarterSound }, starter.audio.played);
        Assert.All(starter.LabelsObjs, label => Assert.False(label.activeSelf));
        Assert.All(starter.UIContents, ui => Assert.True(ui.activeSelf));
        Assert.True(starter.Enemy.GetComponent<CarAIControl>().enabled);
        Assert.True(starter.Player.GetComponent<CarUserControl>().enabled);
        Assert.True(starter.Player.GetComponent<player_pos_gui>().enabled);
        // The stub moves Time.time only through WaitForSeconds, so this expects 9 seconds of waits
        // in total before the timer is started.
        Assert.Equal(start + 9, starter.UITimer.StartTime);
        // The stub's Destroy sets a destroyed GameObject inactive, which is how this checks that
        // the starter destroyed itself.
        Assert.False(starter.gameObject.activeSelf);
    }

    [Fact]
    public void TimeTrialRunsWithoutRival()
    {
        GameManager.GameType = "TimeTrial";
        var starter = Example.RaceScene();
        starter.Start();

        // With no Enemy object in the scene, Enemy stays null and Start still reaches the end.
        Assert.Null(starter.Enemy);
        Assert.True(starter.Player.GetComponent<CarUserControl>().enabled);
        Assert.False(starter.gameObject.activeSelf);
    }

    [Fact]
    public void LoadingScreenShowsTipThenLoadsChosenTrack()
    {
        var tips = new[] { "Brake before the corner", "Drift to fill the boost" };
        // DesertTrack differs from the default ToonTrack, so the loaded level name shows that the
        // loader read myLevel.
        GameManager.myLevel = "DesertTrack";
        var loader = Example.LoadingScreen(tips);

        // Contains rather than Equal leaves open which of the tips is shown.
        Assert.Contains(loader.GetComponent<UILabel>().text, tips);
        Assert.Equal("DesertTrack", Application.loadedLevelName);
    }

    [Fact]
    public void TyrePreviewIsUndoneBySavedChoice()
    {
        PlayerPrefs.SetInt("SelectedIndex", 1);
        PlayerPrefs.SetInt("1Tire", 2);
        var tyres = Example.TyreGarage();
        tyres.OnEnable();
        Assert.Same(tyres.TyreTexs[2], tyres.CarMats[1].mainTexture);

        tyres.GetCarVales(1);
        tyres.GetTyreVales(0);
        tyres.ChangeTyre();
        Assert.Same(tyres.TyreTexs[0], tyres.CarMats[1].mainTexture);
        // The preview changes only the material, so the saved choice for car 1 is still 2.
        Assert.Equal(2, PlayerPrefs.GetInt("1Tire"));
        tyres.OnDisable();
        Assert.Same(tyres.TyreTexs[2], tyres.CarMats[1].mainTexture);
        // A second preview is undone by SetDefault just as the first was undone by OnDisable.
        tyres.ChangeTyre();
        tyres.SetDefault();
        Assert.Same(tyres.TyreTexs[2], tyres.CarMats[1].mainTexture);

        // No key is set for car 0, so GetInt gives 0 and tyre texture 0 is expected.
        PlayerPrefs.SetInt("SelectedIndex", 0);
        tyres.OnEnable();
        Assert.Same(tyres.TyreTexs[0], tyres.CarMats[0].mainTexture);
    }

    [Fact]
    public void VinylPreviewIsUndoneBySavedChoice()
    {
        PlayerPrefs.SetInt("SelectedIndex", 1);
        PlayerPrefs.SetInt("1Vinyl", 2);
        var vinyls = Example.VinylGarage();
        // The saved vinyl is index 2 of car 1's own list, not of car 0's.
        var saved = vinyls.VinylsLists[1].textures[2];
        vinyls.OnEnable();
        Assert.Same(saved, vinyls.CarMats[1].mainTexture);

        vinyls.GetCarVales(1);
        vinyls.GetVinylVales(0);
        vinyls.ChangeVinyl();
        Assert.Same(vinyls.VinylsLists[1].textures[0], vinyls.CarMats[1].mainTexture);
        vinyls.OnDisable();
        Assert.Same(saved, vinyls.CarMats[1].mainTexture);
        vinyls.ChangeVinyl();
        vinyls.SetDefault();
        Assert.Same(saved, vinyls.CarMats[1].mainTexture);
    }

    [Fact]
    public void UpgradeButtonPlaysAnimationAndAsksMainToUpdate()
    {
        var button = Example.UpgradeScene(true);
        button.OnClick();

        Assert.Equal(new[] { "Button" }, button.animation.played);
        // UpdateValue must run exactly once for a single click.
        Assert.Equal(1, button.myMain.GetComponent<Example.UpgradePanel>().updates);
    }

    [Fact]
    public void CheatOverwritesSavedMoneyAndDiamonds()
    {
        // These values differ from the cheat's 5000 and 40, so the checks fail if Start adds to
        // the saved values (10 + 5000 = 5010) instead of overwriting them.
        PlayerPrefs.SetInt("Money", 10);
        PlayerPrefs.SetInt("Diamonds", 1);
        Example.CheatScene().Start();

        Assert.Equal(5000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(40, PlayerPrefs.GetInt("Diamonds"));
    }
}
