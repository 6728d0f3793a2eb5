using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Performs an action. Inherit from this base class to create a new AtomAction, taking 'EGameStatePair' as a generic parameter.
    /// </summary>
    [EditorIcon("atom-icon-purple")]
    public abstract class EGameStatePairAction : AtomAction<EGameStatePair>
    {
    }
    
}
