/*
 * Timed state that does its work on exit. When it ends, it adds one alive viking and plays the
 * enter-battlefield sound and animation.
 */
using System;
using DG.Tweening;
using UnityAtoms;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class State_SpawnNewViking : TimedGameState
{
    [SerializeField] private IntReference pileCount;
    [SerializeField]
    private IntReference aliveVikings;

    protected override EGameState EGameState => EGameState.SpawnNewViking;

    /// <summary>
    /// If the pile holds corpses, the next one comes from it. Otherwise the game waits for a new
    /// death.
    /// </summary>
    protected override EGameState NextGameState
    {
        get
        {
            if (pileCount.Value > 0)
                return EGameState.CorpseFromPile;
            else
                return EGameState.WaitForNewCorpse;
        }
    }

    protected override void StartState()
    {
        base.StartState();
        
    }

    protected override void EndState()
    {
        base.EndState();
        aliveVikings.Value = aliveVikings.Value + 1;
        SfxSystem.Instance.PlayEnterBattlefield();
        AnimationSystem.Instance.EnterBattlefield();
    }
}
