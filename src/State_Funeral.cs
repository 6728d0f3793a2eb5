/*
 * Raises funeralStartEvent when the Funeral state begins. It raises prepareFuneralEvent, the same
 * event BattleStart raises while spawning armies, when the state ends.
 */
using UnityAtoms.BaseAtoms;
using UnityEngine;

public class State_Funeral : GameState
{
	[SerializeField]
	private VoidEvent funeralStartEvent;
	[SerializeField]
	private VoidEvent prepareFuneralEvent;

	protected override EGameState EGameState => EGameState.Funeral;

	protected override void StartState()
	{
		funeralStartEvent.Raise();
	}

	protected override void EndState()
	{
		prepareFuneralEvent.Raise();
	}
}
