/*
 * Battle-typed Unity Atoms reference that binds Battle to its pair, constant, variable, event,
 * function and instancer types. One serialized field can then hold a value or point at an atom.
 * Equals defers to the base, and ValueEquals compares with ==.
 */
using System;

namespace UnityAtoms
{
    /// <summary>
    /// Reference of type `Battle`.
    /// </summary>
    [Serializable]
    public sealed class BattleReference : AtomReference<
        Battle,
        BattlePair,
        BattleConstant,
        BattleVariable,
        BattleEvent,
        BattlePairEvent,
        BattleBattleFunction,
        BattleVariableInstancer>, IEquatable<BattleReference>
    {
        public BattleReference() : base() { }
        public BattleReference(Battle value) : base(value) { }
        public bool Equals(BattleReference other) => base.Equals(other);
        protected override bool ValueEquals(Battle other) {
            return Value == other;
        }
    }
}
