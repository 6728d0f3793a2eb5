using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// A `AtomValueList&lt;EGameState, EGameStateEvent&gt;`. Inherits from `AtomValueList&lt;EGameState, EGameStateEvent&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-piglet")]
    [CreateAssetMenu(menuName = "Unity Atoms/Value Lists/EGameState", fileName = "EGameStateValueList")]
    public sealed class EGameStateValueList : AtomValueList<EGameState, EGameStateEvent> { }
}
