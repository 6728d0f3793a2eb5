using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Event of type `EGameState`. Inherits from `AtomEvent&lt;EGameState&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-cherry")]
    [CreateAssetMenu(menuName = "Unity Atoms/Events/EGameState", fileName = "EGameStateEvent")]
    public sealed class EGameStateEvent : AtomEvent<EGameState>
    {
    }
}
