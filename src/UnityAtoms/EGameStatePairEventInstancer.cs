using System.Linq;
using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Event Instancer of type `EGameStatePair`. Inherits from `AtomEventInstancer&lt;EGameStatePair, EGameStatePairEvent&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-sign-blue")]
    [AddComponentMenu("Unity Atoms/Event Instancers/EGameStatePair Event Instancer")]
    public class EGameStatePairEventInstancer : AtomEventInstancer<
        EGameStatePair,
        EGameStatePairEvent>
    { }
}
