using System;

namespace UnityAtoms
{
    /// <summary>
    /// Reference of type `Battle`.
    /// </summary>
    [Serializable]
    public sealed class BattleEventReference : AtomEventReference<
        Battle,
        BattleVariable,
        BattleEvent,
        BattleVariableInstancer, 
        BattleEventInstancer>, IGetEvent
    { }
}
