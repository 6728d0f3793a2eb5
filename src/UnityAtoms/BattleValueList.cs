using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// A `AtomValueList&lt;Battle, BattleEvent&gt;`. Inherits from `AtomValueList&lt;Battle, BattleEvent&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-piglet")]
    [CreateAssetMenu(menuName = "Unity Atoms/Value Lists/Battle", fileName = "BattleValueList")]
    public sealed class BattleValueList : AtomValueList<Battle, BattleEvent> { }
}
