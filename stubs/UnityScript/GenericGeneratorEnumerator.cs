// Stand-in for Boo.Lang.GenericGeneratorEnumerator<T>: the state machine base of a compiled Boo generator (_state, Yield, YieldDefault).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
    /// <summary>
    /// A subclass's MoveNext calls Yield to store its state and value and go on, or YieldDefault to
    /// end.
    /// </summary>
    public abstract class GenericGeneratorEnumerator<T> : IEnumerator<T>
    {
        protected int _state;
        private T _current;

        public T Current
        {
            get { return _current; }
        }

        object IEnumerator.Current
        {
            get { return _current; }
        }

        public abstract bool MoveNext();

        public void Reset()
        {
            throw new NotSupportedException("A Boo generator enumerator cannot be reset.");
        }

        public virtual void Dispose()
        {
        }

        protected bool Yield(int state, T value)
        {
            _state = state;
            _current = value;
            return true;
        }

        protected bool YieldDefault(int state)
        {
            _state = state;
            _current = default(T);
            return false;
        }
    }
}
