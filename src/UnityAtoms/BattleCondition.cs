using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Check if value passes this AtomCondition. Inherit from this base class to create a new AtomCondition, taking 'Battle' as a generic parameter.
    /// </summary>
    [EditorIcon("atom-icon-teal")]
    public abstract class BattleCondition : AtomCondition<Battle>
    {
    }
    
}
