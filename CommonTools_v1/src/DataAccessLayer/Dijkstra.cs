using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// Shortest path over a directed graph whose edges all weigh the same: the path with the
    /// fewest edges from one node to another.
    /// </summary>
    public class Dijkstra<TNode, TEdge>
    {
        private readonly Dictionary<TNode, List<KeyValuePair<TNode, TEdge>>> _paths = new Dictionary<TNode, List<KeyValuePair<TNode, TEdge>>>();

        /// <summary>
        /// Adds both nodes, when new, and the edge that leads from one to the other.
        /// </summary>
        public void AddNodesAndPath(TNode from, TNode to, TEdge edge)
        {
            AddNode(to);
            AddNode(from);
            _paths[from].Add(new KeyValuePair<TNode, TEdge>(to, edge));
        }

        private void AddNode(TNode node)
        {
            if (!_paths.ContainsKey(node))
            {
                _paths.Add(node, new List<KeyValuePair<TNode, TEdge>>());
            }
        }

        /// <summary>
        /// The edges to walk from one node to the other; empty when they are the same node, null
        /// when no path leads there.
        /// </summary>
        public List<TEdge> GetShortestWalkPath(TNode from, TNode to)
        {
            if (!_paths.ContainsKey(from))
            {
                return null;
            }
            var reachedBy = new Dictionary<TNode, KeyValuePair<TNode, TEdge>>();
            var visited = new HashSet<TNode> { from };
            var queue = new Queue<TNode>();
            queue.Enqueue(from);
            while (queue.Count > 0)
            {
                var node = queue.Dequeue();
                if (node.Equals(to))
                {
                    var walk = new List<TEdge>();
                    for (var n = node; !n.Equals(from); n = reachedBy[n].Key)
                    {
                        walk.Insert(0, reachedBy[n].Value);
                    }
                    return walk;
                }
                foreach (var path in _paths[node])
                {
                    if (visited.Add(path.Key))
                    {
                        reachedBy[path.Key] = new KeyValuePair<TNode, TEdge>(node, path.Value);
                        queue.Enqueue(path.Key);
                    }
                }
            }
            return null;
        }
    }
}
