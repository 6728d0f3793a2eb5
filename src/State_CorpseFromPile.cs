/*
 * Timed state that takes one corpse off the pile and animates it to the altar. It declares Funeral
 * as the state that follows.
 */
using UnityAtoms.BaseAtoms;
using UnityEngine;

public class State_CorpseFromPile : TimedGameState
{
	[SerializeField]
	private IntReference pileCount;

	protected override EGameState EGameState => EGameState.CorpseFromPile;
	protected override EGameState NextGameState => EGameState.Funeral;

	protected override void StartState()
	{
		base.StartState();
		pileCount.Value -= 1;
		AnimationSystem.Instance.CorpsePileToAltar();
	}

	protected override void EndState()
	{
		base.EndState();
	}
}
