using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Event of type `EGameStatePair`. Inherits from `AtomEvent&lt;EGameStatePair&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-cherry")]
    [CreateAssetMenu(menuName = "Unity Atoms/Events/EGameStatePair", fileName = "EGameStatePairEvent")]
    public sealed class EGameStatePairEvent : AtomEvent<EGameStatePair>
    {
    }
}
