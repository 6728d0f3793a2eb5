/*
 * Serializable pair of EGameState values carried by EGameStatePairEvent. The SerializeField-marked
 * private fields let Unity persist both items behind the public properties.
 */
using System;
using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Pair of `EGameState`. Implements `IPair&lt;EGameState&gt;`.
    /// </summary>
    [Serializable]
    public struct EGameStatePair : IPair<EGameState>
    {
        [SerializeField]
        private EGameState _item1;
        public EGameState Item1 { get => _item1; set => _item1 = value; }

        [SerializeField]
        private EGameState _item2;
        public EGameState Item2 { get => _item2; set => _item2 = value; }

        /// <summary>
        /// Copies Item1 and Item2 into out parameters, so a pair can be unpacked as var (a, b) =
        /// pair.
        /// </summary>
        public void Deconstruct(out EGameState item1, out EGameState item2) 
        {
            item1 = Item1;
            item2 = Item2;
        }
    }
}
