using UnityEngine;
using UnityAtoms;

namespace UnityAtoms
{
    /// <summary>
    /// Event Instancer of type `Battle`. Inherits from `AtomEventInstancer&lt;Battle, BattleEvent&gt;`.
    /// Listens on the reference, and invokes the response if the value passes the (optional) condition. Can be used in-line on GameObjects in a scene or be added to a Prefab and Instantiated or anything in between.
    /// </summary>
    [EditorIcon("atom-icon-sign-blue")]
    [AddComponentMenu("Unity Atoms/Event Instancers/Battle Event Instancer")]
    public class BattleEventInstancer : AtomEventInstancer<Battle, BattleEvent> { }
}
