/*
 * Timed state that sends the corpse to hell on entry. On leaving, it lowers maxVikings by one.
 */
using System;
using DG.Tweening;
using UnityAtoms;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class State_GoToHell : TimedGameState
{
    [SerializeField] private IntReference pileCount;

    [SerializeField]
    private IntReference maxVikings;
    protected override EGameState EGameState => EGameState.GoToHell;

    /// <summary>
    /// Read when the timer ends: a corpse waiting on the pile is taken next, otherwise the game
    /// waits for a new corpse.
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
        AnimationSystem.Instance.CorpseToHell();
    }

    protected override void EndState()
    {
        base.EndState();
        maxVikings.Value = maxVikings.Value - 1;
    }

}
