using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Sets the value of the EGameStateVariable to EGameStateValue. Inherits from `AtomAction&lt;EGameState&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-purple")]
    [CreateAssetMenu(menuName = "Unity Atoms/Actions/Set Variable Value/EGameState", fileName = "SetEGameStateVariableValue")]
    public sealed class SetEGameStateVariableValue : SetVariableValue<
        EGameState,
        EGameStatePair,
        EGameStateVariable,
        EGameStateConstant,
        EGameStateReference,
        EGameStateEvent,
        EGameStatePairEvent,
        EGameStateEGameStateFunction,
        EGameStateVariableInstancer>
    {
    }
}
