/*
 * Timed state that plays the corpse-to-altar animation on entry. When its timer ends, it moves to
 * the funeral state.
 */
using System;
using DG.Tweening;
using UnityAtoms;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class State_NewCorpseToAltar : TimedGameState
{
    protected override EGameState EGameState => EGameState.NewCorpseToAltar;

    protected override EGameState NextGameState => EGameState.Funeral;

    protected override void StartState()
    {
        base.StartState();
        AnimationSystem.Instance.CorpseToAltar();
    }

    protected override void EndState()
    {
        base.EndState();
    }
}
