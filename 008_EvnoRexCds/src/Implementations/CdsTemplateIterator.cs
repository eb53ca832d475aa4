/*
 * Iterates a fixed list of templates with a zero-based cursor that starts at -1, so MoveNext must
 * be called before Current. Position reports the cursor itself, giving -1 before the first move
 * and Count-1 at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvnoRex.Cds.Implementations
{
    public class CdsTemplateIterator : TemplateIterator
    {
        private List<Template> templates;
        private int index = -1;
        public CdsTemplateIterator(List<Template> templates)
        {
            this.templates = templates;
        }

        public int Size
        {
            get { return templates.Count; }
        }


        public int PageSize
        {
            // Zero is always returned.
            get { return 0; }
        }

        public int Position
        {
            get
            {
                return index;
            }
        }

        public Template Current
        {
            // Reading this before the first MoveNext, or on an empty list, indexes -1 and the List
            // indexer throws.
            get { return templates[index]; }
        }

        public void Dispose()
        {
        }

        object System.Collections.IEnumerator.Current
        {
            get { return templates[index]; }
        }

        public bool MoveNext()
        {
            // Checks index+1 so the cursor never passes the last element; a false result leaves it
            // on that element.
            if (index+1 < templates.Count)
            {
                index++;
                return true;
            }
            return false;
        }

        public void Reset()
        {
            // Back to -1, the same state as after construction.
            index = -1;
        }
    }
}
