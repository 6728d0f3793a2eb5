// Stand-in for Unity Atoms (not its code): the generic bases that the generated files in
// src/UnityAtoms/ derive from, with the members that the game calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityAtoms
{
    public class EditorIcon : Attribute
    {
        public EditorIcon(string icon) { }
    }

    public interface IPair<T>
    {
        T Item1 { get; set; }
        T Item2 { get; set; }
    }

    public interface IGetEvent { }

    public class AtomEvent<T> : ScriptableObject
    {
        readonly List<Action<T>> handlers = new List<Action<T>>();
        public void Register(Action<T> action) => handlers.Add(action);
        public void Unregister(Action<T> action) => handlers.Remove(action);
        public void Raise(T item) { foreach (var h in handlers.ToArray()) h(item); }
    }

    public abstract class AtomBaseVariable : ScriptableObject
    {
        public abstract object BaseValue { get; }
    }

    public class AtomBaseVariable<T> : AtomBaseVariable
    {
        public virtual T Value { get; set; }
        public override object BaseValue => Value;
    }

    /// <summary>A shared value: setting a different one raises Changed with it, and ChangedWithHistory
    /// with the pair (new, old).</summary>
    public abstract class AtomVariable<T, P, E1, E2, F> : AtomBaseVariable<T>
        where P : struct, IPair<T> where E1 : AtomEvent<T> where E2 : AtomEvent<P>
    {
        public E1 Changed;
        public E2 ChangedWithHistory;

        public override T Value
        {
            get => base.Value;
            set
            {
                if (ValueEquals(value)) return;
                var pair = new P();
                pair.Item1 = value;
                pair.Item2 = base.Value;
                base.Value = value;
                Changed?.Raise(value);
                ChangedWithHistory?.Raise(pair);
            }
        }

        protected abstract bool ValueEquals(T other);
    }

    /// <summary>Its own value, or a shared variable's when one is set.</summary>
    [Serializable]
    public abstract class AtomReference<T, P, C, V, E1, E2, F, VI> where V : AtomBaseVariable<T>
    {
        [SerializeField] private T _value;
        [SerializeField] private V _variable;

        protected AtomReference() { }
        protected AtomReference(T value) => _value = value;

        public T Value
        {
            get => _variable != null ? _variable.Value : _value;
            set { if (_variable != null) _variable.Value = value; else _value = value; }
        }

        protected abstract bool ValueEquals(T other);

        public static implicit operator T(AtomReference<T, P, C, V, E1, E2, F, VI> reference) => reference.Value;
    }

    public abstract class AtomAction<T> : ScriptableObject { }
    public abstract class AtomFunction<T1, T2> : ScriptableObject { }
    public abstract class AtomCondition<T> : ScriptableObject { }
    public abstract class AtomValueList<T, E> : ScriptableObject { }
    public abstract class AtomEventInstancer<T, E> : MonoBehaviour { }
    public abstract class AtomVariableInstancer<V, P, T, E1, E2, F> : MonoBehaviour { }
    public abstract class AtomEventReference<T, V, E, VI, EI> { }
    public abstract class AtomEventReferenceListener<T, E, ER, UER> : MonoBehaviour { }
    public abstract class SetVariableValue<T, P, V, C, R, E1, E2, F, VI> : AtomAction<T> { }
}
