using System;
using UnityEngine.Events;

namespace UnityAtoms
{
    /// <summary>
    /// UnityEvent of type `Battle`. Inherits from `UnityEvent&lt;Battle&gt;`.
    /// </summary>
    [Serializable]
    public sealed class BattleUnityEvent : UnityEvent<Battle>
    {
    }
}
