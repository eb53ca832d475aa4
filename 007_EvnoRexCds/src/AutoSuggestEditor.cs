using System;

namespace EvnoRex.Cds {
    /// <summary>
    /// Allows for the configuration of columns
    /// </summary>
    public sealed class ColumnConfig {

        /// <summary>
        /// The name of the configured column
        /// </summary>
        public String Name;

        /// <summary>
        /// The width of the colum
        /// </summary>
        public int Width = 150;

        /// <summary>
        /// The alignment of the data in the colunm
        /// </summary>
        public System.Windows.Forms.HorizontalAlignment Alignment;

        /// <summary>
        /// Unused
        /// </summary>
        public Object Tag {
            // Nothing in this file reads Tag; it holds whatever the caller attaches.
            get;
            set;
        }

        /// <summary>
        /// Allows for the construction of an empty configuration
        /// </summary>
        public ColumnConfig() {
        }

        /// <summary>
        /// Allows for the named construction of a configuration
        /// </summary>
        /// <param name="name">Name of the column</param>
        public ColumnConfig(String name) {
            // Width stays at its default of 150 and Alignment at the enum's default value.
            this.Name = name;
        }

        /// <summary>
        /// Allows for the more fully defined construction of a configuration
        /// </summary>
        /// <param name="name">Name of the column</param>
        /// <param name="width">Width of the column</param>
        /// <param name="align">Alignment of the column</param>
        public ColumnConfig(String name, int width, System.Windows.Forms.HorizontalAlignment align) {
            // Replaces the 150 default width; no range check is made, so a zero or negative width
            // is stored as given.
            this.Name = name;
            this.Width = width;
            this.Alignment = align;
        }
    }


    /// <summary>
    /// Allows for the configuration of the contents of a cell in the text box
    /// </summary>
    public sealed class CellConfig {

        /// <summary>
        /// The configured text to render in the cell
        /// </summary>
        public String Text;

        /// <summary>
        /// Unused
        /// </summary>
        public Object Tag {
            get;
            set;
        }

        /// <summary>
        /// Allows for the construction of an empty cell
        /// </summary>
        public CellConfig() {
        }

        /// <summary>
        /// Allows for the construction of a cell's content
        /// </summary>
        /// <param name="text">Text to render</param>
        public CellConfig(String text) {
            // No check is made, so Text may hold null or an empty string.
            this.Text = text;
        }
    }
}
