// Stand-in for Unity Atoms' base atoms (not its code): int and float references, the shared int
// variable with its events, and the void event.
using System;
using UnityEngine;

namespace UnityAtoms.BaseAtoms
{
    [Serializable]
    public struct IntPair : IPair<int>
    {
        public int Item1 { get; set; }
        public int Item2 { get; set; }
    }

    public sealed class IntEvent : AtomEvent<int> { }
    public sealed class IntPairEvent : AtomEvent<IntPair> { }
    public abstract class IntIntFunction : AtomFunction<int, int> { }
    public sealed class IntConstant : AtomBaseVariable<int> { }
    public class IntVariableInstancer : AtomVariableInstancer<IntVariable, IntPair, int, IntEvent, IntPairEvent, IntIntFunction> { }

    public sealed class IntVariable : AtomVariable<int, IntPair, IntEvent, IntPairEvent, IntIntFunction>
    {
        protected override bool ValueEquals(int other) => Value == other;
    }

    [Serializable]
    public sealed class IntReference : AtomReference<int, IntPair, IntConstant, IntVariable, IntEvent, IntPairEvent, IntIntFunction, IntVariableInstancer>
    {
        public IntReference() { }
        public IntReference(int value) : base(value) { }
        protected override bool ValueEquals(int other) => Value == other;
    }

    /// <summary>
    /// This FloatReference keeps only the fixed value it was built with, unlike Unity Atoms'
    /// FloatReference, which can also read a constant, a variable or an instancer.
    /// </summary>
    [Serializable]
    public sealed class FloatReference
    {
        [SerializeField] private float _value;
        public FloatReference() { }
        public FloatReference(float value) => _value = value;
        public float Value => _value;
        public static implicit operator float(FloatReference reference) => reference._value;
    }

    public struct Void { }

    public sealed class VoidEvent : AtomEvent<Void>
    {
        public void Raise() => Raise(new Void());
        public void Register(Action action) => Register(_ => action());
    }

    public abstract class SyncVariableInstancerToCollection<T, V, VI> : MonoBehaviour { }
}
