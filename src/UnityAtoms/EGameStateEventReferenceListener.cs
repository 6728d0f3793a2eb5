using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Listener of EGameState reference pair.
    /// </summary>
    [EditorIcon("atom-icon-orange")]
    [AddComponentMenu("Unity Atoms/Listeners/EGameState Event Reference Listener")]
    public sealed class EGameStateEventReferenceListener : 
        AtomEventReferenceListener<
            EGameState,
            EGameStateEvent,
            EGameStateEventReference,
            EGameStateUnityEvent>
    { }
}
