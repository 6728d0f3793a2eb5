using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Constant of type `Battle`. Inherits from `AtomBaseVariable&lt;Battle&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-teal")]
    [CreateAssetMenu(menuName = "Unity Atoms/Constants/Battle", fileName = "BattleConstant")]
    public sealed class BattleConstant : AtomBaseVariable<Battle>
    {
    }
}
