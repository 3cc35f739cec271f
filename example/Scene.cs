/*
 * Builds the game's objects in code, each one named and stored under that name: the camera, the
 * game controller with its object pool and skins, the prefabs the pool copies, the scoreboard,
 * title, controls, border and ads. Every object is made inactive and wired first. Only at the end
 * are the objects other than the prefabs and the settings panel activated, so each component
 * starts with its references already set.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built in code as Unity would load it: each object is filled in while inactive,
/// then all are activated. Art is blank placeholder sprites.
/// </summary>
public class Scene
{
    public const int BotsCount = 15;

    /// <summary>
    /// Keyed by object name; a second Add under the same name replaces the first in the lookup, and
    /// the replaced object is then never activated.
    /// </summary>
    readonly Dictionary<string, GameObject> _objects = new Dictionary<string, GameObject>();

    /// <summary>
    /// Throws KeyNotFoundException for a name that was never added.
    /// </summary>
    public GameObject this[string name] { get { return _objects[name]; } }

    public static Scene Build(string playerName)
    {
        var scene = new Scene();

        var camera = scene.Add("Main Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraFollow>();
        // CameraFollow copies only x and y from its target, so this z of -10 stays the camera's
        // depth.
        camera.transform.position = new Vector3(0f, 0f, -10f);

        var game = scene.Add("Game");
        var objectPool = game.AddComponent<MyObjectPool>();
        var skinManager = game.AddComponent<SkinManager>();
        var controller = game.AddComponent<GameController>();
        controller.PlayerName = playerName;
        controller.BotsCount = BotsCount;
        controller.MyObjectPool = objectPool;
        controller.SkinManager = skinManager;
        skinManager.HeadSprites = Sprites("head");
        skinManager.BodySprites = Sprites("body");

        var head = scene.Add("Head");
        head.AddComponent<HeadView>().HeadSprite = head.AddComponent<SpriteRenderer>();
        head.AddComponent<Rigidbody2D>();
        head.AddComponent<Collider2D>();
        objectPool.HeadPrefab = head;

        var bodyPart = scene.Add("BodyPart");
        bodyPart.AddComponent<BodyView>().Sprite = bodyPart.AddComponent<SpriteRenderer>();
        objectPool.BodyPartPrefab = bodyPart;

        var bodyCollider = scene.Add("BodyCollider");
        bodyCollider.AddComponent<BodyColliderView>();
        bodyCollider.AddComponent<Rigidbody2D>();
        bodyCollider.AddComponent<Collider2D>();
        objectPool.BodyColliderPrefab = bodyCollider;

        // Two food prefabs; the add-view system picks one at random for each food entity.
        objectPool.FoodPrefabs = new[] { scene.Add("Food"), scene.Add("BigFood") };
        foreach (var food in objectPool.FoodPrefabs)
        {
            food.AddComponent<FoodView>();
            food.AddComponent<Collider2D>();
        }

        var scoreboard = scene.Add("Scoreboard").AddComponent<ScoreboardView>();
        // Ten rows named Row1 to Row10; their texts are named Row1Name, Row1Score and so on.
        scoreboard.Rows = Enumerable.Range(1, 10).Select(i => scene.Add("Row" + i).AddComponent<ScoreboardRowView>()).ToArray();
        foreach (var row in scoreboard.Rows)
        {
            row.Name = scene.Add(row.gameObject.name + "Name").AddComponent<Text>();
            row.Score = scene.Add(row.gameObject.name + "Score").AddComponent<Text>();
        }
        var title = scene.Add("Title");
        title.AddComponent<Text>();
        title.AddComponent<LocalizeText>().textCode = "scoreboard";

        var controls = scene.Add("Controls").AddComponent<ControlManager>();
        controls.Joystick = scene.Add("Joystick");
        controls.ControlSettingsPanel = scene.Add("ControlSettingsPanel");

        var border = scene.Add("Border").AddComponent<MoveVisibleBorder>();
        border.Border = scene.Add("VisibleBorder");

        var ads = scene.Add("Ads");
        ads.AddComponent<AppodealInitialize>();
        ads.AddComponent<AppodealShow>();

        var prefabs = new[] { head, bodyPart, bodyCollider }.Concat(objectPool.FoodPrefabs);
        // Prefabs stay inactive because the object pool only copies them and activates the copies;
        // the settings panel is left inactive, so it starts hidden.
        foreach (var gameObject in scene._objects.Values.Except(prefabs).Except(new[] { controls.ControlSettingsPanel }))
        {
            gameObject.SetActive(true);
        }
        return scene;
    }

    GameObject Add(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        _objects[name] = gameObject;
        return gameObject;
    }

    static Sprite[] Sprites(string prefix)
    {
        // One blank sprite per skin, named by prefix and index: with the prefix head this gives
        // head0, head1 and so on up to Consts.SkinsCount minus one.
        return Enumerable.Range(0, Consts.SkinsCount).Select(i => new Sprite { name = prefix + i }).ToArray();
    }
}
