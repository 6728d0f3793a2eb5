/*
 * Base class for one game state. While enabled, it listens to the state change event. It calls
 * StartState when the pair's first item is its own state, and EndState when the second item is.
 */
using UnityAtoms;
using UnityEngine;

public abstract class GameState : MonoBehaviour
{
	protected abstract EGameState EGameState { get; }


	private void OnEnable()
	{
		Helper.Instance.GameStateChangeEvent.Register(OnStateChange);
	}

	private void OnDisable()
	{
		Helper.Instance.GameStateChangeEvent.Unregister(OnStateChange);
	}

	private void OnStateChange(EGameStatePair eGameStatePair)
	{
		if (eGameStatePair.Item1 == EGameState)
		{
			StartState();
		}
		else if (eGameStatePair.Item2 == EGameState)
		{
			EndState();
		}
	}

	protected virtual void EndState()
	{
	}

	protected abstract void StartState();
}
