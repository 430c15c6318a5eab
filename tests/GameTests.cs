/*
 * Each test builds a fresh scene through Host.Build and then feeds events through Host.Play, which
 * advances engine frames, fires player triggers or calls button handlers. The tests then check
 * which objects are active, how far the props have turned, or static flags. Host.player, Host.menu
 * and Engine.scene are static and are replaced on each build, so a test reads them only after its
 * own Play call. Host.Play calls made later in a test keep working on that same scene.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time, each on a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    static Star_Cube player => Host.player;

    /// <summary>
    /// Discards the change lines that Host.Build and Host.Play return, so tests assert on scene
    /// state rather than on output text.
    /// </summary>
    static void Play(params string[] events)
    {
        Host.Build();
        foreach (var ev in events) Host.Play(ev);
    }

    [Fact]
    public void PropsTurnAQuarterTurnEachSecond()
    {
        // A one-second wait runs 32 frames of 1/32 s, which sum to exactly 1. At the Speed of 90
        // set in Build, each prop turns 90 degrees, about the axis and in the direction its script
        // uses.
        Play("wait:1");
        Assert.Equal(new Vector3(0, 0, -90), Host.props[0].eulerAngles);
        Assert.Equal(new Vector3(0, 0, 90), Host.props[1].eulerAngles);
        Assert.Equal(new Vector3(0, 90, 0), Host.props[2].eulerAngles);
    }

    [Fact]
    public void StarsLeaveParticlesAndGo()
    {
        // Build makes three objects named Star-Cube, and each trigger picks the first active one.
        // Two triggers therefore leave one, and each leaves a clone copied from the particle.
        Play("Star-Cube", "Star-Cube");
        var particles = Engine.scene.Where(o => o.name == "Particale_Star(Clone)").ToList();
        Assert.Equal(2, particles.Count);
        Assert.All(particles, p => Assert.Equal(player.PositionParticle.transform.position, p.transform.position));
        Assert.Single(Engine.scene, o => o.name == "Star-Cube");
    }

    [Fact]
    public void MissionOneEndsWithTheGirlsStar()
    {
        Play("Star-Cube-Girl");
        Assert.False(player.Mission_one_A_Popup.activeSelf);
        Assert.True(player.Mission_one_B_Popup.activeSelf);
        Assert.True(player.Mission_One_END_heli_Success.activeSelf);
    }

    [Fact]
    public void MissionTwoPlantsTheBombAndSucceedsFourSecondsLater()
    {
        // The bomb object carries its trigger's name through Host's name map. Buliding starts
        // hidden, so it can only be triggered after this step shows it.
        Play("Bomb_In_Ground");
        Assert.True(player.C4_Bomb_In_Hand.activeSelf);
        Host.Play("Buliding");
        Assert.False(player.C4_Bomb_In_Hand.activeSelf);
        Assert.True(player.C4_Bomb_In_Building.activeSelf);
        Assert.True(player.Mission2_CutSceneoBJ.activeSelf);
        // The load frame has a deltaTime of 0 and adds no time, so the success Invoke falls due
        // after 3 s and no later than 4 s.
        Host.Play("wait:3");
        Assert.False(player.MissionSuccessPanel.activeSelf);
        Host.Play("wait:1");
        Assert.True(player.MissionSuccessPanel.activeSelf);
    }

    [Fact]
    public void MissionThreeWalksTheMapsAndHidesTheInventory()
    {
        // The mission number must be set before the map triggers. Engine.Reset clears it, so other
        // tests read 0.
        Play("mission:3", "1_Map", "2_Map", "3_Map");
        Assert.Equal(new[] { false, false, false, true }, player.Maps.Select(m => m.activeSelf));
        Assert.False(player.Mission_three_A_Popup.activeSelf);
        Assert.True(player.Mission_three_B_Popup.activeSelf);
        Host.Play("4_Map");
        Assert.False(player.Maps[3].activeSelf);
        Assert.False(player.Mission_three_B_Popup.activeSelf);
        Assert.True(player.Mission_three_C_Popup.activeSelf);
        // The inventory is fetched while it is still active, because FindWithTag skips inactive
        // objects.
        var inven = GameObject.FindWithTag("Inven");
        Host.Play("wait:4");
        Assert.False(player.Mission_three_C_Popup.activeSelf);
        Assert.False(inven.activeSelf);
        Assert.True(player.MissionSuccessPanel.activeSelf);
    }

    [Fact]
    public void MissionFourOpensTheDoorWithTheKey()
    {
        Play("KeyMissionFour");
        Assert.False(player.keycube.activeSelf);
        Assert.True(player.door.activeSelf);
        Host.Play("DoorMissionFour");
        Assert.False(player.door.activeSelf);
        Assert.True(player.DoorAnim.enabled);
        Host.Play("PointMissionFour");
        Assert.False(player.MissionSuccessPanel.activeSelf);
        Host.Play("wait:1");
        Assert.True(player.MissionSuccessPanel.activeSelf);
    }

    [Fact]
    public void MainMenuShowsOnePanelAtATime()
    {
        Play();
        var menu = Host.menu.GetComponent("palen");
        // Maps each palen GameObject field to the object Add created for it.
        var panels = typeof(palen).GetFields().Where(f => f.FieldType == typeof(GameObject)).ToDictionary(f => f.Name, f => (GameObject)f.GetValue(menu));
        var handlers = new[] { ("On_play", "banner"), ("On_store", "selection"), ("on_Guide", "guide"), ("on_Share", "share"), ("on_credit", "credit"), ("on_option", "option"), ("on_store", "store") };
        foreach (var (handler, panel) in handlers)
        {
            // Turning every panel on before each click checks that the handler hides all panels
            // but one.
            foreach (var p in panels.Values) p.SetActive(true);
            Host.Play("palen." + handler);
            Assert.Equal(new[] { panel }, panels.Where(p => p.Value.activeSelf).Select(p => p.Key));
        }
    }

    [Fact]
    public void GuideOpensAndCloses()
    {
        Play("guide.onclick");
        var panel = ((guide)Host.menu.GetComponent("guide")).guidepanel;
        Assert.True(panel.activeSelf);
        Host.Play("guide.onback");
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void OptionsHideAtLoadThenOpenAndClose()
    {
        Play();
        var panel = ((option)Host.menu.GetComponent("option")).optionpanel;
        Assert.False(panel.activeSelf);
        Host.Play("option.onclick");
        Assert.True(panel.activeSelf);
        Host.Play("option.onback");
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void ShareOpensTheStorePage()
    {
        var stdout = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        // The share handler's OpenURL writes to the console. Console output is captured here and
        // restored before the assertion.
        Play("share.onclcik");
        Console.SetOut(stdout);
        Assert.Contains("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID&hl=en", output.ToString());
    }

    [Fact]
    public void ActivatingStartingZombiesSetsTheFlag()
    {
        Play();
        Assert.False(Instantiate_Zombies.ActiveZombies);
        // Activating the object calls OnEnable on its scripts, which sets the static flag.
        Host.Play("zombies");
        Assert.True(Instantiate_Zombies.ActiveZombies);
    }

    [Fact]
    public void InactiveOrUnknownTriggersChangeNothing()
    {
        Play();
        // An event that changes nothing comes back as its bare name: Buliding is hidden and Nobody
        // does not exist.
        Assert.Equal("Buliding", Host.Play("Buliding"));
        Assert.Equal("Nobody", Host.Play("Nobody"));
    }

    [Fact]
    public void MissionEndingOutsideMissionThreeKeepsTheInventory()
    {
        // Without a mission set, the mission number stays 0, so finishing a mission leaves the
        // inventory active.
        Play("Bomb_In_Ground", "Buliding", "wait:4");
        Assert.True(player.MissionSuccessPanel.activeSelf);
        Assert.NotNull(GameObject.FindWithTag("Inven"));
    }
}
