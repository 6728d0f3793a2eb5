/*
 * Timed state that starts the corpse-to-heaven animation on entry. When its timer ends, it moves
 * on to spawning a new viking.
 */
using System;
using DG.Tweening;
using UnityAtoms;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class State_GoToHeaven : TimedGameState
{
    protected override EGameState EGameState => EGameState.GoToHeaven;

    protected override EGameState NextGameState => EGameState.SpawnNewViking;

    protected override void StartState()
    {
        base.StartState();
        AnimationSystem.Instance.CorpseToHeaven();
    }

    protected override void EndState()
    {
        base.EndState();
    }
}
