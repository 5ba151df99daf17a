// Stand-in for Lambda.Collections.Generic.Set<T> of the Lambda.Collections library, which no package
// registry serves here. Written from its callers (the WindowsService_v1 schedulers, LinkServer's deenvelopers): an
// unordered set built empty or from a sequence, with Add, Contains, Remove and enumeration, which
// HashSet<T> does.
using System.Collections.Generic;

namespace Lambda.Collections.Generic
{
    public class Set<T> : HashSet<T>
    {
        public Set()
        {
        }

        public Set(IEnumerable<T> items) : base(items)
        {
        }
    }
}
