using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Listener of BattlePair reference pair.
    /// </summary>
    [EditorIcon("atom-icon-orange")]
    [AddComponentMenu("Unity Atoms/Listeners/BattlePair Event Reference Listener")]
    public sealed class BattlePairEventReferenceListener : 
        AtomEventReferenceListener<
            BattlePair,
            BattlePairEvent,
            BattlePairEventReference,
            BattlePairUnityEvent>
    { }
}
