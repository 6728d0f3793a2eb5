using System.Linq;
using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Variable Instancer of type `EGameState`. Inherits from `AtomVariableInstancer&lt;EGameStateVariable, EGameStatePair, EGameState, EGameStateEvent, EGameStatePairEvent, EGameStateEGameStateFunction&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-hotpink")]
    [AddComponentMenu("Unity Atoms/Variable Instancers/EGameState Variable Instancer")]
    public class EGameStateVariableInstancer : AtomVariableInstancer<
        EGameStateVariable,
        EGameStatePair,
        EGameState,
        EGameStateEvent,
        EGameStatePairEvent,
        EGameStateEGameStateFunction>
    { }
}
