using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Listener of Battle reference pair.
    /// </summary>
    [EditorIcon("atom-icon-orange")]
    [AddComponentMenu("Unity Atoms/Listeners/Battle Event Reference Listener")]
    public sealed class BattleEventReferenceListener : 
        AtomEventReferenceListener<
            Battle,
            BattleEvent,
            BattleEventReference,
            BattleUnityEvent>
    { }
}
