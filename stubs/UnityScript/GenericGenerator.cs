// Stand-in for Boo.Lang.GenericGenerator<T>: the base of a compiled Boo generator; each GetEnumerator call starts a fresh enumerator.
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang
{
    public abstract class GenericGenerator<T> : IEnumerable<T>
    {
        public abstract IEnumerator<T> GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
