using System;

namespace UnityAtoms
{
    /// <summary>
    /// Reference of type `EGameStatePair`.
    /// </summary>
    [Serializable]
    public sealed class EGameStatePairEventReference : AtomEventReference<
        EGameStatePair,
        EGameStateVariable,
        EGameStatePairEvent,
        EGameStateVariableInstancer, 
        EGameStatePairEventInstancer>, IGetEvent
    { }
}
