// Stands in for Skype4COM's call collection (line formats in Skype.cs): indexed from 1, like the
// client's own collections.
using System.Collections;
using System.Collections.Generic;

namespace SKYPE4COMLib
{
    public class CallCollection : IEnumerable
    {
        private readonly List<Call> m_calls;

        internal CallCollection(List<Call> calls)
        {
            m_calls = calls;
        }

        public int Count
        {
            get { return m_calls.Count; }
        }

        public Call this[int Index]
        {
            get { return m_calls[Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_calls.GetEnumerator();
        }
    }
}
