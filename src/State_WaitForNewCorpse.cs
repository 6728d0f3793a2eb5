/*
 * Idle state with no timer. VikingCorpseHandler checks for it to send a new corpse straight to the
 * altar instead of the pile.
 */
using System;
using DG.Tweening;
using UnityAtoms;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class State_WaitForNewCorpse : GameState
{
    protected override EGameState EGameState => EGameState.WaitForNewCorpse;

    protected override void StartState()
    {
    }

    protected override void EndState()
    {
    }
}
