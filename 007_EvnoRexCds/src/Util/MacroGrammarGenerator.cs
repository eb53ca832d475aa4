namespace EvnoRex.Cds.Util
{
    using System;

    using System.Collections.Generic;

    using System.Text;

    /// <summary>
    /// use to auto generate a grammar for macro names
    /// </summary>
    public class MacroGrammarGenerator
    {
        /// <summary>
        /// the header for a macro grammar
        /// </summary>
        private readonly string _HEADER = "#JSGF V1.0 ASCII en;\ngrammar macro;\npublic <s> = <NULL> <command> <macros> <NULL> {this.command = $macros.command } ;";

        /// <summary>
        /// the macro rule prefix
        /// </summary>
        private readonly string _MACRO_RULE_PREFIX = "<macros>=";

        /// <summary>
        /// the command rule prefix
        /// </summary>
        private readonly string _COMMAND_RULE_PREFIX = "<command>=";

        /// <summary>
        /// the macro command
        /// </summary>
        private string _command = "\"insert normal\"";

        /// <summary>
        /// Gets or sets the current macro command.
        /// </summary>
        public string Command
        {
            get
            {
                return _command;
            }

            set
            {
                _command = value;
            }
        }

        /// <summary>
        /// composes a macro grammar to be used for grammar based recognition of macro names.
        /// </summary>
        /// <param name="macros">list of macros</param>
        /// <returns>macro grammar</returns>
        public System.String GenerateGrammar(System.Collections.Generic.List<Macro> macros)
        {
            // Tokens come back in the same order as macros, which the pairing loop below relies
            // on.
            System.Collections.Generic.List<System.String> tokens = this.tokenize(macros);
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();
            System.Text.StringBuilder macrobuffer = new System.Text.StringBuilder();

            buffer.AppendLine(this._HEADER);
            buffer.Append(this._COMMAND_RULE_PREFIX);
            // The default command already carries its own quotes, so a replacement Command must
            // include quotes too if it is a literal phrase.
            buffer.AppendLine(this._command + ";");
            buffer.AppendLine(this._MACRO_RULE_PREFIX);

            // Advanced once per token so that each token pairs with the macro it came from; both
            // lists have the same length.
            List<Macro>.Enumerator enumerator = macros.GetEnumerator();

            foreach (String str in tokens) {
                enumerator.MoveNext();

                // A "|" goes before every alternative except the first. An empty macro list leaves
                // "<macros>=" followed directly by ";".
                if (macrobuffer.Length != 0)
                {
                    macrobuffer.AppendLine("|");
                }

                // A recognized alternative sets this.command to the macro's Name rather than to
                // the spoken tokens.
                macrobuffer.Append("( " + str + " ) { this.command = \"" + enumerator.Current.Name + "\";}");
            }

            buffer.Append(macrobuffer.ToString());
            buffer.Append(";");

            return buffer.ToString();
        }

        /// <summary>
        /// tokenizes macros for them to be used in grammars
        /// </summary>
        /// <param name="macros">macros to tokenize</param>
        /// <returns>tokenized list of macros</returns>
        private System.Collections.Generic.List<System.String> tokenize(System.Collections.Generic.List<Macro> macros)
        {
            System.Collections.Generic.List<System.String> words = new System.Collections.Generic.List<System.String>();
            System.Collections.Generic.List<System.String> tokenizedWords = new System.Collections.Generic.List<System.String>();
            System.Text.StringBuilder tmp_macro = new System.Text.StringBuilder();

            foreach (Macro macro in macros)
            {
                words.Add(macro.Name);
            }

            foreach (String word in words) {
                foreach (String token in CamelCaseTokenizer.Tokenize(word))
                {
                    // Tokens are joined with spaces and leave a trailing space, so "InsertCTChest"
                    // becomes "insert CT chest ".
                    tmp_macro.Append(token + " ");
                }

                tokenizedWords.Add(tmp_macro.ToString());
                // A fresh builder per macro keeps tokens from one name out of the next.
                tmp_macro = new StringBuilder();
            }

            return tokenizedWords;
        }
    }
} // namespace EvnoRex.Cds.Util
