using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Listener of EGameStatePair reference pair.
    /// </summary>
    [EditorIcon("atom-icon-orange")]
    [AddComponentMenu("Unity Atoms/Listeners/EGameStatePair Event Reference Listener")]
    public sealed class EGameStatePairEventReferenceListener : 
        AtomEventReferenceListener<
            EGameStatePair,
            EGameStatePairEvent,
            EGameStatePairEventReference,
            EGameStatePairUnityEvent>
    { }
}
