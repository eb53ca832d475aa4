/*
 * Walks a work-item list one item at a time, counting from 1 rather than 0: index holds how many
 * items have been passed. After MoveNext has returned true three times on a list of three, index
 * is 3 and Current reads worklist_[2].
 */
using System;
using System.Collections.Generic;

namespace EvnoRex.Cds
{
   public class DefaultWorklistIterator : WorklistIterator
   {
      int pageSize;
      List<WorkItem> worklist_;
      int index;

      public DefaultWorklistIterator(List<WorkItem> worklist)
      {
         worklist_ = worklist;
      }

      public int Size
      {
         get { return worklist_.Count; }
      }

      public int PageSize
      {
         get { return pageSize; }
      }

      public int Position
      {
         get { return index; }
      }

      public WorkItem Current
      {
         // index minus one because index counts items passed; before the first MoveNext this reads
         // element -1, and the List indexer throws.
         get { return worklist_[index - 1]; }
      }

      public void Dispose()
      {
      }

      object System.Collections.IEnumerator.Current
      {
         get { return Current; }
      }

      public bool MoveNext()
      {
         bool result;
         // Once index reaches Count, index stays put and false is returned, so Current keeps
         // giving the last item.
         if (index < worklist_.Count)
         {
            result = true;
            index++;
            return result;
         }
         result = false;
         return result;
      }

      public void Reset()
      {
         index = 0;
      }
   }
}
