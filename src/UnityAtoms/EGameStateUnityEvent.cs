using System;
using UnityEngine.Events;

namespace UnityAtoms
{
    /// <summary>
    /// UnityEvent of type `EGameState`. Inherits from `UnityEvent&lt;EGameState&gt;`.
    /// </summary>
    [Serializable]
    public sealed class EGameStateUnityEvent : UnityEvent<EGameState>
    {
    }
}
