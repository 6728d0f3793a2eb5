/*
 * Serializable pair of two Battle values carried by BattlePairEvent. The private fields are marked
 * SerializeField so Unity stores them behind the public properties, and Deconstruct lets callers
 * unpack both values as a tuple.
 */
using System;
using UnityEngine;

namespace UnityAtoms
{
    /// <summary>
    /// Pair of `Battle`. Implements `IPair&lt;Battle&gt;`.
    /// </summary>
    [Serializable]
    public struct BattlePair : IPair<Battle>
    {
        [SerializeField]
        private Battle _item1;
        public Battle Item1 { get => _item1; set => _item1 = value; }

        [SerializeField]
        private Battle _item2;
        public Battle Item2 { get => _item2; set => _item2 = value; }

        public void Deconstruct(out Battle item1, out Battle item2) 
        {
            item1 = Item1;
            item2 = Item2;
        }
    }
}
