/*
 * Base for states that switch to NextGameState after timeToChangeState seconds. It uses a UniRx
 * timer started on entry and disposed on exit, so a state left early does not trigger its switch.
 */
using System;
using UniRx;
using UnityAtoms.BaseAtoms;
using UnityEngine;
using UnityEngine.UI;

public abstract class TimedGameState : GameState
{
    [SerializeField]
    private FloatReference timeToChangeState;

    private IDisposable timer;
    [SerializeField]
    protected abstract EGameState NextGameState { get; }

    protected override void StartState()
    {
        timer = UniRx.Observable.Timer(TimeSpan.FromSeconds(timeToChangeState.Value)).Subscribe(_ => TimeUp());
    }

    private void TimeUp()
    {
        Helper.Instance.SetState(NextGameState);
    }

    protected override void EndState()
    {
        timer?.Dispose();
    }
}
