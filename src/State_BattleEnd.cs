/*
 * On entering BattleEnd, raises the battle-end and clear-slots events and then returns to
 * BattleStart. The switch happens after the battle's afterBattleText overlay closes, or after one
 * second when that text is null or only whitespace.
 */
using UnityAtoms;
using UnityAtoms.BaseAtoms;
using UnityEngine;

public class State_BattleEnd : GameState
{
    [SerializeField]
    private BattleReference currentBattle;

    [SerializeField]
    private VoidEvent clearFuneralSlotsEvent;
    [SerializeField]
    private VoidEvent battleEndEvent;


    protected override EGameState EGameState => EGameState.BattleEnd;

    protected override void StartState()
    {
        var afterBattleText = currentBattle.Value.afterBattleText;

        battleEndEvent?.Raise();
        clearFuneralSlotsEvent.Raise();

        if (afterBattleText != null && afterBattleText.Trim().Length > 0)
        {
            Helper.Instance.ShowOverlayText(End, afterBattleText);
        }
        else
        {
            // Invoke looks End up by name, so renaming it must keep nameof in step.
            Invoke(nameof(End), 1);
        }
    }

    private void End()
    {
        Helper.Instance.SetState(EGameState.BattleStart);
    }

    protected override void EndState()
    {
        base.EndState();
    }
}
