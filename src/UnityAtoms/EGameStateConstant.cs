using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Constant of type `EGameState`. Inherits from `AtomBaseVariable&lt;EGameState&gt;`.
    /// </summary>
    [EditorIcon("atom-icon-teal")]
    [CreateAssetMenu(menuName = "Unity Atoms/Constants/EGameState", fileName = "EGameStateConstant")]
    public sealed class EGameStateConstant : AtomBaseVariable<EGameState>
    {
    }
}
