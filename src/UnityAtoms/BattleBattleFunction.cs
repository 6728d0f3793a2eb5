using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// None generic Battle function. Inherits from `AtomFunction&lt;Battle, Battle&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-sand")]
    public abstract class BattleBattleFunction : AtomFunction<Battle, Battle>
    {
    }
}
