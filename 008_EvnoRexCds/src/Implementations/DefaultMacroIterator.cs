/*
 * Iterates a list of macros with a zero-based cursor that starts at -1, so MoveNext must be called
 * before Current is read.
 */
using System.Collections.Generic;
using System;

namespace EvnoRex.Cds.Implementations
{
   internal class DefaultMacroIterator : MacroIterator
   {
       List<Macro> macros;
      int index = -1;

      public DefaultMacroIterator(List<Macro> macros)
      {
          this.macros = macros;
      }

      public int Size
      {
          get { return macros.Count; }
      }

      public int PageSize
      {
         // Zero is always returned.
         get { return 0; }
      }

      public int Position
      {
          get { return index; }
      }

        public Macro Current {
            // Reading this before the first MoveNext indexes -1, and the List indexer throws.
            get { return macros[index]; }
        }

        public void Dispose()
        {
            // Dropping the list means that Size, Current or MoveNext called after Dispose will
            // throw a NullReferenceException.
            macros = null;
        }

        object System.Collections.IEnumerator.Current
        {
            get { return macros[index]; }
        }

        public bool MoveNext() {
            // The cursor stops on the last macro; after that, further calls return false.
            if (index + 1 < macros.Count) {
                index++;
                return true;
            }
            return false;
        }

        public void Reset() {
            index = -1;
        }
    }
}
