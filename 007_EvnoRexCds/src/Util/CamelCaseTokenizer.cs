/*
 * Splits an identifier into tokens. Runs of capitals stay together as acronyms, other letter runs
 * become words with their first letter lowered, and each digit stands alone. Other characters are
 * skipped unless they come last. Tokenize walks the characters, hands each run to nextWord or
 * nextAcronym, and advances by the length of the token it gets back.
 */
using System;

using System.Collections.Generic;
using System.Text;

namespace EvnoRex.Cds.Util {
    internal class CamelCaseTokenizer {
        /// <summary>
        /// Example: "getHTTPResponse2" gives get, HTTP, response, 2. An empty input returns an
        /// empty list, and a null input throws at ToCharArray.
        /// </summary>
        public static List<String> Tokenize(String input) {
            List<String> tokens = new List<String>();

            char[] chars = input.ToCharArray();

            int i = 0;

            while (i < chars.Length) {
                // The last character is always emitted on its own, even when it is not a letter or
                // digit, because there is no next character to pair it with.
                if (i + 1 >= chars.Length) {
                    tokens.Add(Char.ToString(chars[i]));

                    i++;
                }
                else if (Char.IsUpper(chars[i]) && Char.IsUpper(chars[i + 1])) {
                    // Advancing by the token's length works because nextAcronym copies characters
                    // unchanged and nextWord only lowers the first one. Each therefore returns
                    // exactly as many characters as it consumed.
                    String acronym = nextAcronym(input, i);

                    tokens.Add(acronym);

                    i += acronym.Length;
                }
                else if (Char.IsLetter(chars[i]) && Char.IsLetter(chars[i + 1])) {
                    String word = nextWord(input, i);

                    tokens.Add(word);

                    i += word.Length;
                }
                else if (Char.IsLetterOrDigit(chars[i])) {
                    tokens.Add(Char.ToString(chars[i]));

                    i++;
                }
                else {
                    i++;
                }
            }

            return tokens;
        }

        private static String nextWord(String input, int start) {
            StringBuilder buf = new StringBuilder();

            input.Substring(start);

            char[] chars = input.Substring(start).ToCharArray();

            for (int i = 0; i < chars.Length; ++i) {
                char c = chars[i];

                if (i == 0) {
                    buf.Append(Char.ToLower(c));
                }
                else {
                    if (Char.IsLower(c)) {
                        buf.Append(c);
                    }
                    else {
                        break;
                    }
                }
            }


            String ret = buf.ToString();


            return ret;
        }

        /// <summary>
        /// A capital that comes directly before a lowercase letter is left out of the acronym and
        /// starts the next word, so "ABc" yields A, then bc.
        /// </summary>
        private static String nextAcronym(String input, int start) {
            StringBuilder buf = new StringBuilder();

            input.Substring(start);

            char[] chars = input.Substring(start).ToCharArray();

            for (int i = 0; i < chars.Length; ++i) {
                char c = chars[i];

                if (Char.IsUpper(c) && i + 1 >= chars.Length) {
                    buf.Append(Char.ToString(c));
                    break;
                }
                else if (Char.IsUpper(c) && Char.IsUpper(chars[i + 1])) {
                    buf.Append(Char.ToString(c));
                }
                else if (Char.IsUpper(c) && !Char.IsLower(chars[i + 1])) {
                    buf.Append(Char.ToString(c));
                    break;
                }
                else {
                    break;
                }
            }


            String ret = buf.ToString();


            return ret;
        }
    }
}
