using System.Linq;
using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Variable Instancer of type `Battle`. Inherits from `AtomVariableInstancer&lt;BattleVariable, BattlePair, Battle, BattleEvent, BattlePairEvent, BattleBattleFunction&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-hotpink")]
    [AddComponentMenu("Unity Atoms/Variable Instancers/Battle Variable Instancer")]
    public class BattleVariableInstancer : AtomVariableInstancer<
        BattleVariable,
        BattlePair,
        Battle,
        BattleEvent,
        BattlePairEvent,
        BattleBattleFunction>
    { }
}
