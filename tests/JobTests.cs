/*
 * Plays the game from its Game scene with the helpers inherited from Play, covering boot,
 * introduction, battle start, fighting, both kinds of funeral, heaven, hell, the corpse pile,
 * battle end and game over, then the overlay, HUD, sound, motion and menu buttons. Each test
 * checks only what a player would notice: the state, the HUD line, the Snapshot and the printed
 * output. In the Snapshot, a line 'parent: object=sprite' groups the visible pictures under their
 * parent's name, and 'object: text' is a visible text. In the output, '♪ name' is a played clip,
 * as Screen.Sound writes it.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job, from the start's Game scene.</summary>
public class JobTests : Play
{
    [Fact]
    public void Boot_ShowsTheMenuWithItsMusic()
    {
        Boot();
        Assert.Equal(EGameState.Menu, State);
        // The menu clip must be the very first thing printed, before any frame of play.
        Assert.StartsWith("♪ menu", Printed.ToString());
        Assert.Contains("menu=title", Snapshot);
        Assert.Contains("hud: Menu | vikings 0/20", Snapshot);
    }

    [Fact]
    public void Introduction_ShowsThreePagesThenTheBattle()
    {
        Boot();
        // Each Fire turns one of three pages, with a second of play after each so the next page
        // can reach the Snapshot.
        Type("play");
        Run(1);
        Assert.Contains("text: Odin's ravens", Snapshot);
        Type("Fire");
        Run(1);
        Assert.Contains("text: Give each corpse", Snapshot);
        Type("Fire");
        Run(1);
        Assert.Contains("text: A wrong object", Snapshot);
        // The third page still counts as Menu, and only the fourth Fire leaves it.
        Assert.Equal(EGameState.Menu, State);
        Type("Fire");
        Run(1);
        Assert.Equal(EGameState.BattleStart, State);
    }

    [Fact]
    public void BattleStart_WaitsForAKeyThenDealsTheBattle()
    {
        Boot();
        Type("skip");
        // Skip reaches BattleStart at once, before any frame has run.
        Assert.Equal(EGameState.BattleStart, State);
        Run(5);
        Assert.Contains("background: bgB=bg-shore", Snapshot);
        Assert.Contains("text: The Saxons storm the shore", Snapshot);
        // Nothing is dealt before a key is pressed, so the enemies stay at 0/0 even after five
        // seconds.
        Assert.Contains("enemies 0/0", Hud);
        Type("Fire");
        RunUntil(() => State == EGameState.WaitForNewCorpse, 3);
        Assert.Equal("WaitForNewCorpse | vikings 20/20 | enemies 30/30 | pile 0", Hud);
        // The army pictures appear one frame after the deal, and by then every slot holds a
        // funerary object.
        Run(1);
        Assert.Contains("army: vikings=vikings  enemies=saxons", Snapshot);
        Assert.All(Slots, s => Assert.NotNull(s.FuneraryObjectInSlot));
    }

    [Fact]
    public void Fighting_EnemiesFallEachSecondAndVikingsGoToTheAltarOrThePile()
    {
        ToBattle();
        // An enemy has fallen 1.05 seconds into the battle.
        Run(1.05f);
        Assert.Contains("enemies 29/30", Hud);
        RunUntil(() => State == EGameState.NewCorpseToAltar, 10);
        Assert.Contains("vikings 19/20", Hud);
        // A second viking who falls while the first is still being mourned goes to the pile, and
        // the funeral goes on.
        RunUntil(() => Hud.Contains("vikings 18/20"), 10);
        Assert.Contains("pile 1", Hud);
        Assert.Equal(EGameState.Funeral, State);
    }

    [Fact]
    public void CombinationFuneral_ThreeRightObjectsSendTheCorpseToHeaven()
    {
        ToFuneral();
        // Demanded lists the three slots in altar order: names[0] belongs to altar1 and names[2]
        // to altar3, where each altar shows that object's name as a sprite.
        var demanded = Demanded;
        var names = demanded.Select(s => s.FuneraryObjectInSlot.name).ToArray();
        var first = Keys(demanded[0]);
        // The first input alone already shows '<input>:on' and plays the add clip, before the rest
        // of the slot's inputs complete the choice.
        Type(first[0]);
        Assert.Contains(first[0] + ":on", Snapshot);
        Assert.Contains("♪ add", Printed.ToString());
        Type(first.Skip(1).ToArray());
        Run(0.5f);
        Assert.Contains($"altar1: colored={names[0]}", Snapshot);
        Type(Keys(demanded[1]));
        Type(Keys(demanded[2]));
        Run(0.5f);
        Assert.Contains($"altar3: colored={names[2]}", Snapshot);
        RunUntil(() => State == EGameState.GoToHeaven, 2);
    }

    [Fact]
    public void KeyFuneral_NumberKeysPickTheDemandedSlots()
    {
        ToFuneral(keys: true);
        foreach (var slot in Demanded) Type(Keys(slot, keys: true));
        // The regex counts over the whole output, so this means exactly one valid clip per
        // demanded slot and none earlier.
        Assert.Equal(3, Regex.Matches(Printed.ToString(), "♪ valid").Count);
        RunUntil(() => State == EGameState.GoToHeaven, 2);
    }

    [Fact]
    public void Heaven_OpensTheDoorAndANewVikingJoins()
    {
        ToFuneral(keys: true);
        foreach (var slot in Demanded) Type(Keys(slot, keys: true));
        RunUntil(() => State == EGameState.GoToHeaven, 2);
        Run(1);
        Assert.Contains("doors: door open=door-open", Snapshot);
        RunUntil(() => State == EGameState.SpawnNewViking, 3);
        Assert.Contains("doors: door closed=door-closed", Snapshot);
        // The count is read once SpawnNewViking is reached, so the new viking is counted after it:
        // for example, 18 there must become 19.
        var alive = Hud;
        RunUntil(() => State != EGameState.SpawnNewViking, 2);
        Assert.Contains("♪ enter-battlefield", Printed.ToString());
        Assert.Equal(int.Parse(Regex.Match(alive, @"vikings (\d+)").Groups[1].Value) + 1, int.Parse(Regex.Match(Hud, @"vikings (\d+)").Groups[1].Value));
        // What follows depends on the pile: an empty pile waits for a new corpse, and otherwise a
        // piled corpse is taken.
        Assert.Equal(Hud.Contains("pile 0") ? EGameState.WaitForNewCorpse : EGameState.CorpseFromPile, State);
    }

    [Fact]
    public void Hell_AWrongObjectSmashesTheWallAndTheArmyShrinks()
    {
        ToFuneral();
        // Any slot the funeral did not demand counts as a wrong object.
        var wrong = Slots.Except(Demanded).First();
        Type(Keys(wrong));
        Run(0.5f);
        Assert.Contains("wrong=wrong", Snapshot);
        Assert.Contains("♪ invalid", Printed.ToString());
        RunUntil(() => State == EGameState.GoToHell, 2);
        RunUntil(() => State != EGameState.GoToHell, 3);
        Assert.Contains("♪ smash-wall", Printed.ToString());
        // The maximum drops from 20 to 19, while \d+ leaves open the current count, which the
        // fighting keeps changing.
        Assert.Matches(@"vikings \d+/19", Hud);
    }

    [Fact]
    public void CorpseFromPile_TheNextFuneralTakesAPiledCorpse()
    {
        ToFuneral(keys: true);
        // A second fallen viking must reach the pile during the funeral; after the right objects,
        // the state leads to CorpseFromPile, which takes that corpse.
        RunUntil(() => Hud.Contains("pile 1"), 15);
        foreach (var slot in Demanded) Type(Keys(slot, keys: true));
        RunUntil(() => State == EGameState.CorpseFromPile, 6);
        Assert.Contains("pile 0", Hud);
        RunUntil(() => State == EGameState.Funeral, 2);
    }

    [Fact]
    public void BattleEnd_FadesTheMusicClearsTheSlotsAndShowsTheNextBattle()
    {
        ToBattle();
        // With no input at all, the fighting alone ends the battle, and every slot is emptied.
        RunUntil(() => State == EGameState.BattleEnd, 40);
        Assert.All(Slots, s => Assert.Null(s.FuneraryObjectInSlot));
        Run(1);
        // One second later the music is mid-fade, neither at full volume nor silent.
        Assert.InRange(Find<AudioSource>("music").volume, 0.01f, 0.9f);
        Assert.Contains("text: The Saxons flee to their ships.", Snapshot);
        Type("Fire");
        RunUntil(() => State == EGameState.BattleStart, 2);
        Run(1);
        Assert.Contains("text: Frankish riders crest the hill.", Snapshot);
    }

    [Fact]
    public void GameOver_TheLastVikingEndsTheGameAndTheMenuReturns()
    {
        ToLastBattle();
        // Marks how much was printed so far, so the menu-clip check below only sees output after
        // this point and not the boot's menu clip.
        var before = Printed.ToString().Length;
        RunUntil(() => State == EGameState.GameOver, 120);
        Assert.Contains("vikings 0/22", Hud);
        Assert.Contains("game over=game-over", Snapshot);
        Assert.Contains("♪ menu", Printed.ToString().Substring(before));
        // The low-army music starts once, on crossing from above 5 vikings to 5.
        Assert.Single(Regex.Matches(Printed.ToString(), "♪ low-army"));
        RunUntil(() => State == EGameState.Menu, 5);
        Assert.Contains("menu=title", Snapshot);
        // After the menu returns, skip opens with the first battle's text again.
        Type("skip");
        Run(1);
        Assert.Contains("text: The Saxons storm the shore", Snapshot);
    }

    [Fact]
    public void TextOverlay_FadesInAndWaitsForAKey()
    {
        Boot();
        Type("play");
        var overlay = Find<CanvasGroup>("overlay");
        // Right after play the overlay is mid-fade; Screen hides everything under a CanvasGroup
        // whose alpha is 0.
        Assert.InRange(overlay.alpha, 0.01f, 0.99f);
        Run(30);
        Assert.Equal(1, overlay.alpha);
        Assert.Contains("text: Odin's ravens", Snapshot);
        Assert.Contains("press: press any key", Snapshot);
        Type("Fire");
        Run(1);
        Assert.DoesNotContain("Odin's ravens", Snapshot);
    }

    [Fact]
    public void Hud_FillsItsPlaceholdersFromTheVariables()
    {
        Boot();
        Assert.Equal("Menu | vikings 0/20 | enemies 0/0 | pile 0", Hud);
        Type("skip");
        Assert.Equal("BattleStart | vikings 0/20 | enemies 0/0 | pile 0", Hud);
        // A visible TextMeshProUGUI prints each new text with '» ', so the HUD's change of state
        // also shows in the output.
        Assert.Contains("» BattleStart | vikings 0/20", Printed.ToString());
    }

    [Fact]
    public void MusicAndSound_FollowTheGame()
    {
        Boot();
        Assert.Contains("♪ menu", Printed.ToString());
        Run(5);
        Assert.Contains("priest=priest-1", Snapshot);
        ToBattle();
        Assert.Matches("♪ battle-[ab]", Printed.ToString());
        // The query is lazy, so Count runs all twenty half-second steps (ten seconds of battle)
        // and then needs more than one distinct priest sprite among them.
        var frames = Enumerable.Range(0, 20).Select(_ => { Run(0.5f); return Find<Image>("priest").sprite.name; }).Distinct();
        Assert.True(frames.Count() > 1);
        RunUntil(() => Printed.ToString().Contains("♪ die"), 10);
    }

    [Fact]
    public void Motion_TheSceneMovesOnGameTime()
    {
        Boot();
        var clouds = Find<Transform>("clouds");
        var hall = Find<Transform>("hall");
        var priest = Find<Transform>("priest");
        var (cloudX, hallScale, priestY) = (clouds.position.x, hall.localScale.x, priest.position.y);
        Run(30);
        Assert.DoesNotContain("♪ thunder", Printed.ToString());
        Assert.NotEqual(cloudX, clouds.position.x);
        Assert.NotEqual(hallScale, hall.localScale.x);
        Assert.NotEqual(priestY, priest.position.y);
        // At x -20 the army lies outside the 8.9-unit half-width that Screen treats as visible;
        // one second into the battle it reaches x 0.
        Assert.Equal(-20, Find<Transform>("army").position.x);
        ToBattle();
        Run(1);
        Assert.Equal(0, Find<Transform>("army").position.x, 0.01f);
        var enemies = Find<Transform>("enemies");
        var enemyX = enemies.position.x;
        Run(0.5f);
        Assert.NotEqual(enemyX, enemies.position.x);
        Assert.Equal(0, Find<Transform>("funeral panel").position.y, 0.01f);
        RunUntil(() => Printed.ToString().Contains("♪ thunder"), 25);
        RunUntil(() => State == EGameState.NewCorpseToAltar, 10);
        // Only the root of an Instantiate copy gets the "(Clone)" suffix, since children keep
        // their names; the 'torso(Clone):' group therefore marks an instantiated parent of visible
        // pictures.
        var body = Find<Rigidbody2D>("body(Clone)").transform;
        var bodyY = body.position.y;
        Run(0.5f);
        Assert.True(body.position.y > bodyY);
        Assert.Contains("torso(Clone):", Snapshot);
    }

    [Fact]
    public void MenuButtons_EndToggleFireAndQuit()
    {
        ToBattle();
        Type("end");
        Assert.Equal(EGameState.BattleEnd, State);
        var clouds = Find<Transform>("clouds");
        // The first toggle freezes motion, so the clouds keep their x; the second toggle lets them
        // move again.
        Type("toggle");
        var x = clouds.position.x;
        Run(1);
        Assert.Equal(x, clouds.position.x);
        Type("toggle");
        Run(1);
        Assert.NotEqual(x, clouds.position.x);
        Type("quit");
        // Quit only sets the engine's flag, which the test reads here.
        Assert.True(Engine.QuitRequested);
    }
}
