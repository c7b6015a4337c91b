/*
 * Builds the game's objects in code, parents them, links the game scripts to each other, and then
 * runs one frame. Make creates an object with one component and records the parentless ones in
 * roots for Program's show command. Adding a component runs its Awake at once, so components wake
 * in creation order, before the links at the end are filled. Private fields are set by reflection
 * through SetField.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Assets.Scripts;
using Assets.Scripts.Statics.Names;

/// <summary>
/// Builds in code what the game's scene file would hold, as a new launch loads it.
/// </summary>
public static class Scene
{
    /// <summary/>
    public static readonly List<GameObject> roots = new List<GameObject>();

    /// <summary>
    /// Rows every 3 units from z = 6 and the camera at (0, 4, 0): the tutorial's squared
    /// distance of 30 is met near z = 3, and the deck halts before z = -4, the screen's edge.
    /// </summary>
    public static void Build()
    {
        PlayerLoop.Clear();
        roots.Clear();
        var manager = Make<GameManager>("GameManager", null);
        // TapCircle is made without Make, so it stays out of roots; every card gets this same
        // object as its TapCirclePrefab.
        var tapCircle = new GameObject("TapCircle").AddComponent<ParticleSystem>();
        tapCircle.main.duration = 1;

        var deck = Make<ClassDeckMovement>(GameObjectNames.CARDS_DECK, null);
        deck.rows = new RowState[4];
        for (int r = 0; r < deck.rows.Length; r++)
        {
            var row = deck.rows[r] = Make<RowState>("Row" + (r + 1), deck.transform, 0, 0, 6 + 3 * r);
            // RowState.LayOut lights two different cards per row, which needs at least two cards;
            // with four, two stay dark.
            row.cards = new CardState[4];
            for (int c = 0; c < row.cards.Length; c++)
            {
                // Cards sit at x = 2c - 3, that is -3, -1, 1 and 3, two units apart and centred on
                // the row.
                row.cards[c] = Card(row, "Row" + (r + 1) + "Card" + (c + 1), 2 * c - 3, tapCircle.gameObject);
            }
        }

        var lights = Make<LightManager>("Lights", null);
        lights.gameObject.AddComponent<Light>();
        var backgroundMaterial = new Material { name = "backgroundHq" };
        SetField(lights, "bgMatHq", backgroundMaterial);
        SetField(lights, "bgMatLq", new Material { name = "backgroundLq" });
        // Background renders with the same material given to LightManager as bgMatHq, so show
        // prints whatever tint that material holds.
        Make<MeshRenderer>("Background", lights.transform, 0, -1, 10).material = backgroundMaterial;

        var menu = Make<ScoresManager>("Menu", null, 0, 1, 0);
        menu.gameObject.AddComponent<MenuModeChanger>();
        menu.scoreText = Text("Score", menu.transform);
        menu.bestScoreText = Text("Best", menu.transform);
        MenuCard<PlayCardClick>("Play", menu.transform, -1);
        MenuCard<LeaderboardCardClick>("Leaderboard", menu.transform, 1);
        Text("Title", menu.transform).gameObject.AddComponent<TitleLocalizer>();
        Text("Rules", menu.transform).gameObject.AddComponent<GameRulesLocalizer>();

        var confetti = Make<ConfettiManager>("Confetti", null);
        Make<ParticleSystem>("Confetti1", confetti.transform).main.duration = 2;
        Make<ParticleSystem>("Confetti2", confetti.transform).main.duration = 2;

        var cameraRig = Make<DustParticlesManager>("CameraRig", null);
        cameraRig.classDeck = deck.gameObject;
        cameraRig.gameObject.AddComponent<WindZone>();
        Make<ParticleSystem>("Dust", cameraRig.transform);
        var camera = Make<Camera>("Camera", cameraRig.transform, 0, 4, 0);
        camera.gameObject.AddComponent<CameraAnimation>();

        // The AudioSource is added before SoundManager so that SoundManager's Awake, which runs
        // inside AddComponent, finds it.
        var sound = Make<AudioSource>("Sound", null).gameObject.AddComponent<SoundManager>();
        sound.mistakeClip = new AudioClip { name = "mistake" };
        sound.confettiClip = new AudioClip { name = "confetti" };
        sound.wallStrikeClip = new AudioClip { name = "wallStrike" };
        sound.timerClip = new AudioClip { name = "timer" };

        var tutorial = Make<TutorialManager>("Tutorial", null);
        tutorial.MainCamera = camera;
        tutorial.DeckMovement = deck;
        Make<PlayGames>("PlayGames", null);
        Make<FPSDisplay>("FPS", null).showFPS = true;

        // These links are set only after every object exists, so no Awake could have read them.
        manager.classDeck = deck.gameObject;
        manager.lightsObject = lights.gameObject;
        manager.MenuGameObject = menu.gameObject;
        manager.ConfettiGameObject = confetti;
        manager.CameraGameObject = cameraRig.gameObject;
        manager.AdGameObject = Make<AdManager>("Ads", null).gameObject;
        // One frame of 1 / Application.targetFrameRate seconds, the same step that a wait command
        // without an FPS uses.
        PlayerLoop.RunFrame(1f / Application.targetFrameRate);
    }

    /// <summary>
    /// The parent is set before localPosition, so x, y and z are relative to the parent. Only the
    /// component is returned, so callers reach the object through gameObject.
    /// </summary>
    private static T Make<T>(string name, Transform parent, float x = 0, float y = 0, float z = 0) where T : Component, new()
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        gameObject.transform.localPosition = new Vector3(x, y, z);
        if (parent == null)
        {
            roots.Add(gameObject);
        }
        return gameObject.AddComponent<T>();
    }

    private static TextMesh Text(string name, Transform parent)
    {
        var text = Make<TextMesh>(name, parent);
        text.gameObject.AddComponent<MeshRenderer>();
        return text;
    }

    private static CardState Card(RowState row, string name, float x, GameObject tapCircle)
    {
        var card = Make<CardState>(name, row.transform, x);
        card.gameObject.tag = TagsNames.CARD;
        card.myRow = row;
        var click = card.cardClick = card.gameObject.AddComponent<CardClick>();
        // CardClick keeps its collider in a private field, filled here by reflection; it is the
        // same Collider that Program's down command checks on the card.
        SetField(click, "collider", card.gameObject.AddComponent<Collider>());
        card.cardBg = Make<SpriteRenderer>("Sprite", card.transform);
        // The card's sprite and the click's normalState are one Sprite object.
        card.cardBg.sprite = click.normalState = new Sprite { name = "card" };
        click.pressedState = new Sprite { name = "cardPressed" };
        click.cardbg = card.cardBg.gameObject.AddComponent<GameCardSprite>();
        card.textMesh = Text("Number", card.transform);
        card.textMeshRenderer = card.textMesh.GetComponent<MeshRenderer>();
        click.cardState = card;
        click.TapCirclePrefab = tapCircle;
        click.stockColor = Color.white;
        click.animCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
        return card;
    }

    /// <summary>
    /// Builds a menu button: T is its click behaviour, and its Sprite child starts on the same
    /// Sprite that becomes normalState.
    /// </summary>
    private static void MenuCard<T>(string name, Transform menu, float x) where T : MenuButtonClick, new()
    {
        var card = Make<CardStateChange>(name, menu, x);
        card.gameObject.AddComponent<T>();
        card.gameObject.AddComponent<CardAnimParticles>();
        card.gameObject.AddComponent<Collider>();
        card.animator = card.gameObject.AddComponent<Animator>();
        Make<SpriteRenderer>("Sprite", card.transform).sprite = card.normalState = new Sprite { name = "button" };
        card.pressedState = new Sprite { name = "buttonPressed" };
        Make<ParticleSystem>("Particles", card.transform).main.duration = 1;
    }

    private static void SetField(object target, string field, object value)
    {
        // GetField finds non-public instance fields; when no field has the name it returns null,
        // and SetValue then throws a NullReferenceException.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
