using System;

namespace UnityAtoms
{
    /// <summary>
    /// Reference of type `EGameState`.
    /// </summary>
    [Serializable]
    public sealed class EGameStateEventReference : AtomEventReference<
        EGameState,
        EGameStateVariable,
        EGameStateEvent,
        EGameStateVariableInstancer, 
        EGameStateEventInstancer>, IGetEvent
    { }
}
