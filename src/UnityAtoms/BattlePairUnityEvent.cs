using System;
using UnityEngine.Events;

namespace UnityAtoms
{
    /// <summary>
    /// UnityEvent of type `BattlePair`. Inherits from `UnityEvent&lt;BattlePair&gt;`.
    /// </summary>
    [Serializable]
    public sealed class BattlePairUnityEvent : UnityEvent<BattlePair>
    {
    }
}
