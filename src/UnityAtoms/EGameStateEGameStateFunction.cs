using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// None generic EGameState function. Inherits from `AtomFunction&lt;EGameState, EGameState&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-sand")]
    public abstract class EGameStateEGameStateFunction : AtomFunction<EGameState, EGameState>
    {
    }
}
