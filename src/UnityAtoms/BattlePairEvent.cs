using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Event of type `BattlePair`. Inherits from `AtomEvent&lt;BattlePair&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-cherry")]
    [CreateAssetMenu(menuName = "Unity Atoms/Events/BattlePair", fileName = "BattlePairEvent")]
    public sealed class BattlePairEvent : AtomEvent<BattlePair>
    {
    }
}
