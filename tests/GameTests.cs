/*
 * Plays the game through Program.Run's text commands, such as touching down on a named object,
 * lifting, leaving or waiting, and then checks the scene's objects, PlayerPrefs and console
 * output. xUnit makes a new GameTests instance for each test, so the constructor runs before every
 * one: it captures Console output, wipes PlayerPrefs, marks the game as launched once, and builds
 * the scene. Tests that need a first launch or a relaunch clear the prefs or call Scene.Build
 * again themselves. Cards, Slot and PressRow pick a row's cards by whether their background is
 * enabled: lit cards are the ones to hold, and a touch on a dark slot ends the round. Parallel
 * runs are off because the tests share static state: Time, GameObject.all, the prefs file and
 * Console.Out.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Assets.Scripts.Statics.Names;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test launches the example's scene anew and plays it by the commands a user types.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Collects all that the game prints, so events such as "sound: mistake", "ad: shown" or
    /// "leaderboard: shown" can be checked as text.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // Console.SetOut is process-wide, so each test redirects it again to its own writer.
        Console.SetOut(output);
        // Wipes the best score, the vignette choice and any other pref left by an earlier test.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt(PrefsNames.LAUNCH_COUNT, 1); // not the first launch: no tutorial
        Scene.Build();
    }

    /// <summary>
    /// Each string is one command, run in order.
    /// </summary>
    private static void Run(params string[] lines) => Array.ForEach(lines, Program.Run);

    private static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>
    /// Cards keeps RowState.cards' order: lit true gives the cards to hold, and false gives the
    /// dark slots.
    /// </summary>
    private static CardState[] Cards(int row, bool lit) => Find("Row" + row).GetComponent<RowState>().cards.Where(card => card.cardBg.enabled == lit).ToArray();

    /// <summary>
    /// Slot names the first such card for a "down NAME" command; a row with none makes the [0]
    /// throw.
    /// </summary>
    private static string Slot(int row, bool lit) => Cards(row, lit)[0].gameObject.name;

    /// <summary>
    /// All touches go down before any lifts, so both lit cards are held at once, which a press
    /// needs.
    /// </summary>
    private static void PressRow(int row)
    {
        Run(Cards(row, true).Select(card => "down " + card.gameObject.name).ToArray());
        Run(Cards(row, true).Select(card => "up " + card.gameObject.name).ToArray());
    }

    /// <summary>
    /// Ends a round with no press: the dark touch scores 0, and the 2.5 s wait covers the rewind,
    /// which finishes between 1.5 s and 2.5 s after game over.
    /// </summary>
    private static void LoseARound()
    {
        Run("down Play", "wait 0.5");
        Run("down " + Slot(1, false), "wait 2.5");
    }

    /// <summary>
    /// This is 0 at rest and negative while a round moves the deck.
    /// </summary>
    private static float DeckZ() => Find(GameObjectNames.CARDS_DECK).transform.position.z;

    /// <summary>
    /// The tests expect 0.5 in play, -2 while rewinding and 0 at rest.
    /// </summary>
    private static float Wind() => Find("CameraRig").GetComponent<WindZone>().windMain;

    private static string Text(string name) => Find(name).GetComponent<TextMesh>().text;

    [Fact]
    public void PlayCardStartsARound()
    {
        Run("down Play", "wait 0.5");
        // Both lit cards of the first row carry number 1 at the start.
        Assert.Equal(new[] { "1", "1" }, Cards(1, true).Select(card => card.textMesh.text));
        Assert.True(DeckZ() < -1);
        Assert.Equal(0.5f, Wind());
    }

    [Fact]
    public void HoldingBothLitCardsPressesTheRowAndOneAloneDoesNot()
    {
        Run("down Play", "wait 0.5");
        var lit = Cards(1, true);
        // The two numbers set where on the card the touch lands.
        Run("down " + lit[0].gameObject.name + " 0.5 0.5", "wait 0.2");
        // One held card alone does not press the row.
        Assert.False(lit[0].cardClick.isRowPressed);
        Run("down " + lit[1].gameObject.name + " 0.5 0.5", "wait 0.2");
        // Right after the second touch the press is not yet done, since the collider is still on.
        Assert.True(lit[1].GetComponent<Collider>().enabled);
        Run("wait 0.4");
        foreach (var card in lit)
        {
            // After 0.4 s more, each pressed card has sunk, tilted, faded, lost its number and
            // lost its collider.
            Assert.True(card.transform.localPosition.y < -0.2f);
            Assert.True(card.transform.rotation.x > 0.1f && card.transform.rotation.z < -0.1f);
            Assert.True(card.cardBg.color.a < 0.1f);
            Assert.False(card.textMeshRenderer.enabled);
            Assert.False(card.GetComponent<Collider>().enabled);
        }
        // Ends the round; a score of 1 shows that the pressed row counted.
        Run("down " + Slot(2, false));
        Assert.Equal("1", Text("Score"));
    }

    [Fact]
    public void PressedRowsComeBackBehindTheLastRowWithTheNextNumber()
    {
        Run("down Play", "wait 0.5");
        PressRow(1);
        Run("wait 3.2");
        // Row1 now sits 3 units behind Row4, compared to 3 decimal places; rows 1 to 4 carried 1
        // to 4, so it comes back as 5.
        Assert.Equal(Find("Row4").transform.position.z + 3, Find("Row1").transform.position.z, 3);
        Assert.Equal("5", Cards(1, true)[0].textMesh.text);
        Assert.False(GameManager.instance.IsGameOver());
    }

    [Fact]
    public void ARowLeavingUnpressedEndsTheRoundWithAWallStrikeAndAShake()
    {
        // With no touch at all, the first row leaves the screen within 3.4 s.
        Run("down Play", "wait 3.4");
        Assert.Contains("sound: wallStrike", output.ToString());
        // The camera's rest place is (0, 4, 0). The shake moves it away, and it is back within 0.5
        // s; Vector3 == compares exactly.
        Assert.NotEqual(new Vector3(0, 4, 0), Find("Camera").transform.localPosition);
        Run("wait 0.5");
        Assert.Equal(new Vector3(0, 4, 0), Find("Camera").transform.localPosition);
    }

    [Fact]
    public void TwoTouchesAtTwoPointsOfOneCardEndTheRound()
    {
        Run("down Play", "wait 0.5");
        var card = Slot(1, true);
        // Two touches at the same default point are not a mistake.
        Run("down " + card, "down " + card);
        Assert.False(GameManager.instance.IsGameOver());
        // A third touch at another point of that card ends the round.
        Run("down " + card + " 0.5 0");
        Assert.True(GameManager.instance.IsGameOver());
        Assert.Contains("sound: mistake", output.ToString());
        // The mistake leaves two particle systems under the card, and they are gone 1.1 s later.
        Assert.Equal(2, Find(card).GetComponentsInChildren<ParticleSystem>().Length);
        Run("wait 1.1");
        Assert.Empty(Find(card).GetComponentsInChildren<ParticleSystem>());
    }

    [Fact]
    public void ATouchOnADarkSlotEndsTheRound()
    {
        Run("down Play", "wait 0.5");
        Run("down " + Slot(1, false));
        Assert.True(GameManager.instance.IsGameOver());
        Assert.Contains("sound: mistake", output.ToString());
        // A dark touch ends the round without the wall-strike sound.
        Assert.DoesNotContain("wallStrike", output.ToString());
    }

    [Fact]
    public void GameOverFreezesTintsRewindsAndPlayStartsAfresh()
    {
        Run("down Play", "wait 0.5");
        PressRow(1);
        var pressed = Cards(1, true);
        // After the dark touch ends the round, a touch on a lit card is no longer taken as held.
        Run("down " + Slot(2, false), "down " + Slot(2, true), "wait 0.1");
        Assert.False(Cards(2, true)[0].cardClick.isHeld);
        var background = Find("Background").GetComponent<MeshRenderer>().material;
        var tint = Shader.PropertyToID("_Tint");
        // The background's _Tint green falls below 0.3 at game over and is above 0.95 again 2.5 s
        // later.
        Assert.True(background.GetColor(tint).g < 0.3f);
        Assert.Contains("ad: shown", output.ToString());
        Run("wait 1.5");
        // Midway through the rewind the wind blows backwards and the deck has not yet reached 0.
        Assert.Equal(-2f, Wind());
        Assert.True(DeckZ() < 0);
        Run("wait 1");
        Assert.True(background.GetColor(tint).g > 0.95f);
        Assert.Equal(0f, DeckZ());
        Assert.Equal(0f, Wind());
        Assert.Contains("sound: timer", output.ToString());
        Run("down Play", "wait 0.1");
        // A new round resets the cards pressed in the last one to unpressed and to local y 0.
        Assert.All(pressed, card => Assert.True(!card.cardClick.isRowPressed && card.transform.localPosition.y == 0));
    }

    [Fact]
    public void ANewBestIsKeptAndCelebratedAndALowerScoreIsNot()
    {
        Run("down Play", "wait 0.5");
        PressRow(1);
        Run("down " + Slot(2, false), "wait 2.5");
        Assert.Equal("1", Text("Score"));
        Assert.Contains("sound: confetti", output.ToString());
        Assert.All(Find("Confetti").GetComponentsInChildren<ParticleSystem>(), confetti => Assert.True(confetti.isPlaying));
        // The buffer is emptied so that the next DoesNotContain sees only the second round.
        output.GetStringBuilder().Clear();
        LoseARound();
        // A lower score shows here but brings no confetti; after a rebuild, Best still reads 1
        // from the prefs.
        Assert.Equal("0", Text("Score"));
        Assert.DoesNotContain("confetti", output.ToString());
        Scene.Build();
        LoseARound();
        Assert.Equal("1", Text("Best"));
    }

    [Fact]
    public void TheTutorialStopsTheDeckOnTheFirstLaunchOnly()
    {
        // Removing LAUNCH_COUNT makes this a first launch, which shows the tutorial.
        PlayerPrefs.DeleteAll();
        Scene.Build();
        Run("down Play", "wait 3");
        var stop = DeckZ();
        var circles = Find(Slot(1, true)).GetComponentsInChildren<ParticleSystem>().Length;
        Run("wait 2");
        // The deck stays where it stopped for 2 s, short of z -5, and more particle systems appear
        // on the lit card.
        Assert.Equal(stop, DeckZ());
        Assert.True(stop > -5);
        Assert.True(Find(Slot(1, true)).GetComponentsInChildren<ParticleSystem>().Length > circles);
        PressRow(1);
        Run("wait 2");
        // Pressing the row lets the deck move on.
        Assert.True(DeckZ() < stop - 2);
        // A rebuild is no longer a first launch, so in the same 3 s the deck passes z -8.
        Scene.Build();
        Run("down Play", "wait 3");
        Assert.True(DeckZ() < -8);
    }

    [Fact]
    public void AMenuCardTouchIsPressedAndReleased()
    {
        var animator = Find("Leaderboard").GetComponent<Animator>();
        var sprite = Find("Leaderboard").GetComponentInChildren<SpriteRenderer>();
        // The card is released in three ways: lifting, leaving it, or waiting 3.1 s.
        foreach (var release in new[] { "up Leaderboard", "exit Leaderboard", "wait 3.1" })
        {
            Run("down Leaderboard");
            Assert.Equal("buttonPressed", sprite.sprite.name);
            // The expected lists show that animator.triggers holds only "tap" after the touch and
            // only "release" after the release.
            Assert.Equal(new[] { "tap" }, animator.triggers);
            Assert.True(Find("Leaderboard").GetComponentInChildren<ParticleSystem>().isPlaying);
            // CancelTapAnimation stops the card's particles at once.
            Find("Leaderboard").GetComponent<CardAnimParticles>().CancelTapAnimation();
            Assert.False(Find("Leaderboard").GetComponentInChildren<ParticleSystem>().isPlaying);
            Run(release);
            Assert.Equal("button", sprite.sprite.name);
            Assert.Equal(new[] { "release" }, animator.triggers);
        }
    }

    [Fact]
    public void TheLeaderboardCardShowsTheLeaderboard()
    {
        // The touch itself shows the leaderboard, with no lift needed.
        Run("down Leaderboard");
        Assert.Contains("leaderboard: shown", output.ToString());
    }

    [Fact]
    public void TitleAndRulesFollowTheSystemLanguageOrStayEnglish()
    {
        var culture = CultureInfo.CurrentUICulture;
        try
        {
            // CurrentUICulture is shared by later tests, so the finally block restores it.
            CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
            Scene.Build();
            Assert.Equal("Держи две", Text("Title"));
            Assert.StartsWith("Зажми", Text("Rules"));
            CultureInfo.CurrentUICulture = new CultureInfo("de-DE");
            Scene.Build();
            // A language other than Russian, here German, leaves the title in English.
            Assert.Equal("Hold Two", Text("Title"));
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }
    }

    [Fact]
    public void TheFpsLabelShowsAndTheVignetteChoiceIsKept()
    {
        Run("wait 3 20");
        // The -1 default shows that the key was written: the vignette choice is stored as 0.
        Assert.Equal(0, PlayerPrefs.GetInt("vignette", -1));
        Scene.Build();
        Run("wait 3");
        // After a rebuild and more frames it is still 0, so the stored choice is kept.
        Assert.Equal(0, PlayerPrefs.GetInt("vignette", -1));
        // There is one GUI label: 16.7 ms is a 1/60 s frame, shown with quality level 5.
        Assert.Matches(@"^16\.7 ms \(60 fps\), quality_level = 5$", GUI.labels.Single());
    }

    [Fact]
    public void GameOverAndStartGameAreIgnoredWhenTheRoundIsOverOrRewinding()
    {
        Run("down Play", "wait 0.5");
        // "down Play" in the same run as the dark touch does not restart the round.
        Run("down " + Slot(1, false), "down Play");
        Assert.True(GameManager.instance.IsGameOver());
        // A second GameOver while the round is over is ignored, and so is one during the rewind;
        // no wall strike sounds.
        GameManager.instance.GameOver(GameManager.GameOverModes.RowOutOfScreen);
        Run("wait 1.5");
        GameManager.instance.GameOver(GameManager.GameOverModes.RowOutOfScreen);
        Assert.DoesNotContain("wallStrike", output.ToString());
        // Play during the rewind is also ignored, so the game stays over.
        Run("down Play");
        Assert.True(GameManager.instance.IsGameOver());
    }
}
