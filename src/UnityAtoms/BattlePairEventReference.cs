using System;

namespace UnityAtoms
{
    /// <summary>
    /// Reference of type `BattlePair`.
    /// </summary>
    [Serializable]
    public sealed class BattlePairEventReference : AtomEventReference<
        BattlePair,
        BattleVariable,
        BattlePairEvent,
        BattleVariableInstancer, 
        BattlePairEventInstancer>, IGetEvent
    { }
}
