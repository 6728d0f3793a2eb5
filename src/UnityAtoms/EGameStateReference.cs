/*
 * EGameState-typed Unity Atoms reference that ties the enum to its pair, constant, variable,
 * event, function and instancer types, so one field can hold a literal state or an atom.
 */
using System;

namespace UnityAtoms
{
    /// <summary>
    /// Reference of type `EGameState`.
    /// </summary>
    [Serializable]
    public sealed class EGameStateReference : AtomReference<
        EGameState,
        EGameStatePair,
        EGameStateConstant,
        EGameStateVariable,
        EGameStateEvent,
        EGameStatePairEvent,
        EGameStateEGameStateFunction,
        EGameStateVariableInstancer>, IEquatable<EGameStateReference>
    {
        public EGameStateReference() : base() { }
        public EGameStateReference(EGameState value) : base(value) { }
        public bool Equals(EGameStateReference other) => base.Equals(other);
        /// <summary>
        /// Enum values compare by their underlying number, so references holding the same state,
        /// for example two Funeral values, are value-equal.
        /// </summary>
        protected override bool ValueEquals(EGameState other) {
            return Value == other;
        }
    }
}
