using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Variable of type `EGameState`. Inherits from `AtomVariable&lt;EGameState, EGameStatePair, EGameStateEvent, EGameStatePairEvent, EGameStateEGameStateFunction&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-lush")]
    [CreateAssetMenu(menuName = "Unity Atoms/Variables/EGameState", fileName = "EGameStateVariable")]
    public sealed class EGameStateVariable : AtomVariable<
        EGameState,
        EGameStatePair,
        EGameStateEvent,
        EGameStatePairEvent,
        EGameStateEGameStateFunction>
    {
        /// <summary>
        /// The base variable uses this to skip change events when the same state is set again, so
        /// repeats never re-fire.
        /// </summary>
        protected override bool ValueEquals(EGameState other)
        {
            return Value == other;
        }
    }
}
