using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Event of type `Battle`. Inherits from `AtomEvent&lt;Battle&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-cherry")]
    [CreateAssetMenu(menuName = "Unity Atoms/Events/Battle", fileName = "BattleEvent")]
    public sealed class BattleEvent : AtomEvent<Battle>
    {
    }
}
