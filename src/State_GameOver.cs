/*
 * Game-over state. On entry it starts the base timer, clears the current battle and resets the
 * next battle number to 0. When the timer from TimedGameState runs out, it moves to the menu.
 */
using System;
using DG.Tweening;
using UnityAtoms;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class State_GameOver : TimedGameState
{
    [SerializeField] private BattleReference currentBattle;

    [SerializeField]
    private IntReference nextBattleNr;

    protected override EGameState EGameState => EGameState.GameOver;
    protected override EGameState NextGameState => EGameState.Menu;

    protected override void StartState()
    {
        base.StartState();
        currentBattle.Value = null;
        nextBattleNr.Value = 0;
    }
    
    protected override void EndState()
    {
        base.EndState();
    }
}
