using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Variable of type `Battle`. Inherits from `AtomVariable&lt;Battle, BattlePair, BattleEvent, BattlePairEvent, BattleBattleFunction&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-lush")]
    [CreateAssetMenu(menuName = "Unity Atoms/Variables/Battle", fileName = "BattleVariable")]
    public sealed class BattleVariable : AtomVariable<
        Battle,
        BattlePair,
        BattleEvent,
        BattlePairEvent,
        BattleBattleFunction>
    {
        /// <summary>
        /// The base variable uses this to treat a set as no change and skip raising events when
        /// values compare equal.
        /// </summary>
        protected override bool ValueEquals(Battle other)
        {
            return Value == other;
        }
    }

}
