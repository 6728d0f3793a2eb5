/*
 * Menu state with no timer. Entering it clears the current battle and resets the next battle
 * number to 0, and leaving it does nothing.
 */
using System;
using DG.Tweening;
using UnityAtoms;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class State_Menu : GameState
{
    [SerializeField] private BattleReference currentBattle;

    [SerializeField]
    private IntReference nextBattleNr;
    protected override EGameState EGameState => EGameState.Menu;

    protected override void StartState()
    {
        currentBattle.Value = null;
        nextBattleNr.Value = 0;
    }

    protected override void EndState()
    {
    }
}
