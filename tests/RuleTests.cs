/*
 * Each test boots the Game scene through Play, types console lines and steps simulated frames,
 * then checks the game state, the HUD, the screen snapshot or the printed "♪" cues. Every typed
 * line is followed by a tenth of a second of frames, so a check right after Type sees its effect.
 * RunUntil waits for a state before the next input, so timing limits passed to it are part of what
 * is tested.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Play
{
    [Fact]
    public void Battles_WrapPastTheLastAndAddAVikingOnlyAfterTheFirst()
    {
        ToBattle();
        Assert.Contains("vikings 20/20 | enemies 30/30", Hud);
        Type("end");
        Run(3);
        Assert.Equal(EGameState.BattleEnd, State);
        Type("Fire");
        RunUntil(() => State == EGameState.BattleStart);
        Run(1);
        Type("Fire");
        RunUntil(() => State == EGameState.WaitForNewCorpse);
        // After the first battle one viking is added per battle: 20, then 21, then 22.
        Assert.Contains("vikings 21/21 | enemies 45/45", Hud);
        Type("end");
        // The 1.2 s cap also fails the test if moving on to the next battle is slow.
        RunUntil(() => State == EGameState.BattleStart, 1.2f);
        Run(1);
        Type("Fire");
        RunUntil(() => State == EGameState.WaitForNewCorpse);
        Assert.Contains("vikings 22/22 | enemies 120/120", Hud);
        Type("end");
        Run(1);
        Type("Fire");
        RunUntil(() => State == EGameState.BattleStart);
        Run(1);
        // This intro text marks the wrap back to the first battle.
        Assert.Contains("text: The Saxons storm the shore", Snapshot);
        Type("Fire");
        RunUntil(() => State == EGameState.WaitForNewCorpse);
        // Battle index 0 again: as for the first battle, the maximum stays.
        Assert.Contains("vikings 22/22 | enemies 30/30", Hud);
    }

    [Fact]
    public void KeyFuneral_IgnoresKeysBeforeTheDemandsOnEmptySlotsAndAfterTheVerdict()
    {
        ToBattle(keys: true);
        RunUntil(() => State == EGameState.NewCorpseToAltar, 10);
        // These keys come before the demands are shown, so neither a valid nor an invalid cue may
        // be printed.
        Type("1", "2", "3", "4", "5");
        RunUntil(() => State == EGameState.Funeral);
        RunUntil(() => Find<UnityEngine.UI.Image>("demand3").sprite != null);
        Assert.DoesNotContain("valid", Printed.ToString());
        var demanded = Demanded;
        Type(Keys(demanded[0], keys: true));
        // The same slot again is now empty, so this key must be ignored.
        Type(Keys(demanded[0], keys: true));
        Type(Keys(demanded[1], keys: true));
        Type(Keys(demanded[2], keys: true));
        // After the verdict, number keys print no invalid cue.
        Type("1", "2", "3", "4", "5");
        Assert.DoesNotContain("♪ invalid", Printed.ToString());
        RunUntil(() => State == EGameState.GoToHeaven, 2);
    }

    [Fact]
    public void CombinationFuneral_CancelAndTimeoutClearTheTypedButtons()
    {
        ToFuneral();
        var first = Keys(Demanded[0])[0];
        Type(first);
        Assert.Contains(first + ":on", Snapshot);
        Type("cancel");
        Assert.DoesNotContain(":on", Snapshot);
        // Typed again, the button stays lit at 7 s and is cleared by 8.5 s, giving the second
        // reset cue after the one from cancel.
        Type(first);
        Run(7);
        Assert.Contains(first + ":on", Snapshot);
        Run(1.5f);
        Assert.DoesNotContain(":on", Snapshot);
        Assert.Equal(2, Regex.Matches(Printed.ToString(), "♪ reset").Count);
    }

    [Fact]
    public void CombinationFuneral_AButtonNoSlotStartsWithResetsAndARightOneIsKept()
    {
        ToFuneral();
        // Precondition: no combination starts with down, so that button matches nothing.
        Assert.DoesNotContain(Slots, s => s.FuneraryObjectInSlot.Combination[0] == FuneraryButton.down);
        Type("down");
        Assert.Contains("♪ reset", Printed.ToString());
        Assert.DoesNotContain("♪ add", Printed.ToString());
        Assert.DoesNotContain(":off", Snapshot);
        var name = Demanded[0].FuneraryObjectInSlot.name;
        Type(Keys(Demanded[0]));
        Run(0.5f);
        Assert.Contains("altar1: colored=" + name, Snapshot);
    }

    [Fact]
    public void TimedState_LeftEarlyDoesNotSwitchLater()
    {
        ToBattle();
        RunUntil(() => State == EGameState.NewCorpseToAltar, 10);
        // Ending during NewCorpseToAltar must cancel its pending timed switch, so BattleEnd still
        // holds 3 s later.
        Type("end");
        Run(3);
        Assert.Equal(EGameState.BattleEnd, State);
    }

    [Fact]
    public void StateDependent_HidesOnlyWhenTheNewStateIsNotListed()
    {
        ToBattle();
        var panel = Find<Transform>("funeral panel").gameObject;
        Assert.False(Find<Transform>("menu").gameObject.activeSelf);
        RunUntil(() => State == EGameState.NewCorpseToAltar, 10);
        Assert.True(panel.activeSelf);
        RunUntil(() => State == EGameState.Funeral);
        Assert.True(panel.activeSelf);
        Type("end");
        // The panel stays active through NewCorpseToAltar and Funeral and hides once the battle
        // ends.
        Assert.False(panel.activeSelf);
    }
}
