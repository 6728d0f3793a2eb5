using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Sets the value of the BattleVariable to BattleValue. Inherits from `AtomAction&lt;Battle&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-purple")]
    [CreateAssetMenu(menuName = "Unity Atoms/Actions/Set Variable Value/Battle", fileName = "SetBattleVariableValue")]
    public sealed class SetBattleVariableValue : SetVariableValue<
        Battle,
        BattlePair,
        BattleVariable,
        BattleConstant,
        BattleReference,
        BattleEvent,
        BattlePairEvent,
        BattleBattleFunction,
        BattleVariableInstancer>
    {
    }
}
