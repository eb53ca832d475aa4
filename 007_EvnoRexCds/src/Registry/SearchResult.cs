/*
 * Holds one search hit as string values in a fixed set of columns, taken in order from the column
 * list it is built with.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace EvnoRex.Cds.Registry
{
    public class SearchResult
    {
        private List<string> columns = new List<string>();
        private string[] row;

        internal SearchResult(IEnumerable<Column> columns)
        {
            foreach (Column c in columns)
            {
                this.columns.Add(c.Id);
            }
            row = new string[this.columns.Count];
        }

        public string this[string columnName]
        {
            // An unknown column makes IndexOf return -1, so a read throws while a write is
            // ignored.
            get { return row[columns.IndexOf(columnName)]; }
            set { if (columns.Contains(columnName)) row[columns.IndexOf(columnName)] = value; }
        }

        public override string ToString()
        {
            StringWriter sw = new StringWriter();

            sw.WriteLine("{");
            for (int i = 0; i < columns.Count; i++)
            {
                // Writes one "id":"value" pair per column, with a comma between pairs; values are
                // inserted as they are.
                sw.Write("\"" + columns[i] + "\":\"" + this[columns[i]] + "\"");
                if (i != columns.Count - 1)
                {
                    sw.WriteLine(",");
                }
            }
            sw.WriteLine("}");
            return sw.ToString();
        }
    }
}
