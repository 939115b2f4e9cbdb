/*
 * Holds the data shapes for a B-tree node. Entry pairs a key with a pointer and compares both.
 * Node keeps its entries and child nodes in lists sized to degree. A node with no children counts
 * as a leaf, and full or minimal fill is tested by exact entry counts.
 */
namespace BTree {
    using System;
    using System.Collections.Generic;

    public class Entry<TK, TP> : IEquatable<Entry<TK, TP>> {
        public Entry() {
        }

        public TK Key  {
            get;
            set;
        }

        public TP Pointer {
            get;
            set;
        }

        public bool Equals(Entry<TK, TP> other) {
            // Two entries are equal only when both key and pointer match by their own Equals.
            return Key.Equals(other.Key) && Pointer.Equals(other.Pointer);
        }
    }

    public class Node<TK, TP> {
        private int degree;
        public Node(int degree) {
            this.degree = degree;
            Children    = new List<Node<TK, TP>>(degree);
            Entries     = new List<Entry<TK, TP>>(degree);
        }

        public List<Node<TK, TP>> Children {
            get;
            set;
        }

        public List<Entry<TK, TP>> Entries {
            get;
            set;
        }

        public bool IsLeaf {
            get {
                return Children.Count == 0;
            }
        }

        public bool HasReachedMaxEntries {
            get {
                // With degree 3, full means exactly 5 entries.
                return Entries.Count == (2 * degree - 1);
            }
        }

        public bool HasReachedMinEntries {
            get {
                // With degree 3, minimal means exactly 2 entries.
                return Entries.Count == (degree - 1);
            }
        }
    }
}
