using System.Linq;
using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Event Instancer of type `EGameState`. Inherits from `AtomEventInstancer&lt;EGameState, EGameStateEvent&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-sign-blue")]
    [AddComponentMenu("Unity Atoms/Event Instancers/EGameState Event Instancer")]
    public class EGameStateEventInstancer : AtomEventInstancer<
        EGameState,
        EGameStateEvent>
    { }
}
