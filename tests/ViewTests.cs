/*
 * Exercises the scene views on bare GameObjects built inside each test. It covers the visible
 * border that follows a distant camera, the scoreboard ranking, the control buttons and their
 * saved choice, and the skin sprite lookup. Each test sets the public fields a view needs, then
 * runs the engine loop so the components start before their effects are checked.
 */
using System.IO;
using System.Linq;
using Entitas;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ViewTests : GameTest
{
    [Fact]
    public void TheVisibleBorderMovesOutTowardAFarCamera()
    {
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        var border = new GameObject("Border").AddComponent<MoveVisibleBorder>();
        border.Border = new GameObject("VisibleBorder");
        camera.transform.position = new Vector3(20f, 30f, -10f);
        EngineLoop.Run(1);
        // At (20, 30) the camera is about 36 units from the centre, and the border stays at the
        // origin.
        Assert.Equal(new Vector3(), border.Border.transform.position);

        camera.transform.position = new Vector3(-40f, 30f, -10f);
        EngineLoop.Run(1);
        AssertNear(-40f, 30f, border.Border.transform.position);
        // At (-40, 30) the camera is 50 units out. The border moves there and turns so its local x
        // axis points along (-40, 30) / 50 = (-0.8, 0.6).
        AssertNear(-0.8f, 0.6f, border.Border.transform.rotation * new Vector3(1f, 0f, 0f));
    }

    [Fact]
    public void TheScoreboardRanksByScoreThenLowerIdEverySecond()
    {
        var scoreboard = new GameObject("Scoreboard").AddComponent<ScoreboardView>();
        scoreboard.Rows = Enumerable.Range(0, 4).Select(i => new GameObject("Row").AddComponent<ScoreboardRowView>()).ToArray();
        foreach (var row in scoreboard.Rows)
        {
            row.Name = row.gameObject.AddComponent<Text>();
            row.Score = new GameObject("Score").AddComponent<Text>();
        }
        var leader = Pool.CreateEntity().AddInfo("Bob", 2).AddVisibleSegmentsCount(9);
        Pool.CreateEntity().AddInfo("Cid", 1).AddVisibleSegmentsCount(7);
        Pool.CreateEntity().AddInfo("Ann", 0).AddVisibleSegmentsCount(7);
        EngineLoop.Run(1);
        // Bob leads with 9. Ann and Cid tie at 7, and Ann's lower id of 0 puts her ahead of Cid's
        // 1. The fourth row has no entity and is left blank.
        Assert.Equal(new[] { "Bob", "Ann", "Cid", "" }, scoreboard.Rows.Select(row => row.Name.text));
        Assert.Equal(new[] { "9", "7", "7", "" }, scoreboard.Rows.Select(row => row.Score.text));

        Pool.DestroyEntity(leader);
        // The removed leader is gone from the rows after 65 further frames, and the freed row is
        // blanked.
        EngineLoop.Run(65);
        Assert.Equal(new[] { "Ann", "Cid", "", "" }, scoreboard.Rows.Select(row => row.Name.text));
    }

    [Fact]
    public void ControlButtonsSaveTheChoiceForPlayersMadeAfterwards()
    {
        var controls = new GameObject("Controls").AddComponent<ControlManager>();
        controls.Joystick = new GameObject("Joystick");
        controls.ControlSettingsPanel = new GameObject("ControlSettingsPanel");
        controls.ControlSettingsPanel.SetActive(false);
        PlayerPrefs.SetInt("ControlType", (int)ControlType.Point);
        // With Point saved, starting the manager hides the joystick.
        EngineLoop.Run(1);
        Assert.False(controls.Joystick.activeSelf);

        controls.gameObject.SendMessage("OnSettingsClicked");
        Assert.True(controls.ControlSettingsPanel.activeSelf);
        controls.gameObject.SendMessage("OnJoystickSelected");
        Assert.True(controls.Joystick.activeSelf);
        // Selecting the joystick writes the choice to PlayerPrefs.json in the app's base
        // directory, and a player created afterwards reads it back.
        Assert.Contains("\"ControlType\":\"1\"", File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "PlayerPrefs.json")));

        var systems = Join<CreatePlayerReactiveSystem>();
        Pool.CreateEntity().AddCreatePlayerAction("Ann");
        systems.Execute();
        Assert.Equal(ControlType.Joystick, Pool.GetEntities(Matcher.Player).Single().controlType.ControlType);
    }

    [Fact]
    public void SkinsGiveHeadAndStripedBodySprites()
    {
        var skins = new GameObject("Skins").AddComponent<SkinManager>();
        skins.HeadSprites = Enumerable.Range(0, 6).Select(i => new Sprite()).ToArray();
        skins.BodySprites = Enumerable.Range(0, 6).Select(i => new Sprite()).ToArray();
        EngineLoop.Run(1);

        var body = skins.BodySprites;
        Assert.Same(skins.HeadSprites[3], skins.GetHeadSprite(3));
        // Skin 1 alternates the first two body sprites per segment, and skin 2 repeats each of
        // them for three segments before switching. Skin 4 keeps body[4] for both segments
        // checked.
        Assert.Equal(new[] { body[0], body[1], body[0], body[1] }, Enumerable.Range(0, 4).Select(i => skins.GetBodySprite(1, i)));
        Assert.Equal(new[] { body[0], body[0], body[0], body[1], body[1], body[1], body[0] }, Enumerable.Range(0, 7).Select(i => skins.GetBodySprite(2, i)));
        Assert.Equal(new[] { body[4], body[4] }, Enumerable.Range(0, 2).Select(i => skins.GetBodySprite(4, i)));
    }
}
