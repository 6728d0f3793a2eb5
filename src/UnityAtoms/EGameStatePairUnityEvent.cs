using System;
using UnityEngine.Events;

namespace UnityAtoms
{
    /// <summary>
    /// UnityEvent of type `EGameStatePair`. Inherits from `UnityEvent&lt;EGameStatePair&gt;`.
    /// </summary>
    [Serializable]
    public sealed class EGameStatePairUnityEvent : UnityEvent<EGameStatePair>
    {
    }
}
