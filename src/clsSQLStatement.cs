/*
 * Reformats a SQL script into a normalized layout: comments are dropped, clause keywords start new
 * lines, and brackets are removed. The constructor does all the parsing, in order. First it
 * replaces each comment and each quoted or bracketed literal with a unique placeholder word, so
 * later splitting cannot break them apart. It then splits the text into words and single symbols,
 * restoring literals and dropping comments. Finally it joins multi-word keywords, two-symbol
 * operators and dotted names. ConformedSQL lays out the finished tokens using the keyword lists
 * the constructor builds first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace dbAnalyst
{
    public class clsSQLStatement
    {
        #region Private Fields

        /// <summary>
        /// Final token list, set by the constructor and read by ConformedSQL.
        /// </summary>
        private List<String> _tokens;
        /// <summary>
        /// Maps a placeholder key to the original literal text, quotes or brackets included;
        /// ParseStringIntoTokens uses it to put literals back.
        /// </summary>
        private Dictionary<string, string> _literalTokens = new Dictionary<string, string>();
        /// <summary>
        /// Maps a placeholder key to comment text; only the keys are consulted, since
        /// ParseStringIntoTokens drops any token found here.
        /// </summary>
        private Dictionary<string, string> _commentTokens = new Dictionary<string, string>();
        private string _originalSQL = string.Empty;
        /// <summary>
        /// Lowercase tokens printed on a line of their own.
        /// </summary>
        List<string> _lineTokens = new List<string>();
        /// <summary>
        /// Lowercase tokens that start a new line in ConformedSQL.
        /// </summary>
        private List<string> _linebreakTokens = new List<string>();

        #endregion Private Fields

        #region Public Constructors

        public clsSQLStatement(string sql)
        {
            this._originalSQL = sql;

            // The keyword lists are filled before any layout happens, and placeholders are created
            // before ParseStringIntoTokens, which looks them up in the two dictionaries.
            BuildLineTokenList();
            BuildLineBreakTokenList();

            string s = TokenizeLiteralsAndComments(_originalSQL);

            _tokens = ParseStringIntoTokens(s);
            _tokens = RecombineKeyWordTokens(_tokens);
            _tokens = RecombineDotTokens(_tokens);
        }

        #endregion Public Constructors

        #region Public Properties

        public string OriginalSQL
        {
            get
            {
                return _originalSQL;
            }
        }

        public string ConformedSQL
        {
            get
            {
                // Each token in the line list gets a newline on both sides, and each token in the
                // break list a newline before it. Every other token gets a space before it unless
                // the previous token was "@", which rejoins names such as "@id" and "@@rowcount".
                // Example: "select a,b from t" gives "\nselect a\n, b\nfrom t", which is trimmed
                // to "select a\n, b\nfrom t".
                StringBuilder sb = new StringBuilder(_originalSQL.Length);
                string previousToken = String.Empty;
                foreach (string token in _tokens)
                {
                    // The lists hold lowercase entries, so matching ignores case while the token
                    // keeps its original case in the output.
                    if (_lineTokens.Contains(token.ToLower()))
                    {
                        sb.Append('\n');
                        sb.Append(token);
                        sb.Append('\n');
                    }
                    else if (_linebreakTokens.Contains(token.ToLower()))
                    {
                        sb.Append('\n');
                        sb.Append(token);
                    }
                    else
                    {
                        if (previousToken.Equals("@") == false)
                        {
                            sb.Append(' ');
                        }
                        sb.Append(token);
                    }

                    previousToken = token;
                }
                // Brackets are removed everywhere in the output; then whitespace and trailing
                // semicolons are trimmed, so a final "\n;\n" disappears.
                return sb.Replace("[", String.Empty).Replace("]", String.Empty).ToString().Trim().TrimEnd(';').Trim();
            }
        }

        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// Cuts each line at its first "--", rejoins the lines with "\n" and trims trailing
        /// whitespace from the result.
        /// </summary>
        private string StripComments(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);

            using (System.IO.StringReader sr = new System.IO.StringReader(s))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    int pos = line.IndexOf("--");
                    if (pos >= 0)
                    {
                        sb.Append(line.Substring(0, pos));
                    }
                    else
                    {
                        sb.Append(line);
                    }
                    sb.Append('\n');
                }
            }
            return sb.ToString().TrimEnd();
        }

        public string TokenizeLiteralsAndComments(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; ++i)
            {
                char c = s[i];

                if (i < s.Length - 1 && c == '/' && s[i + 1] == '*')
                {
                    StringBuilder token = new StringBuilder();
                    for (; i < s.Length; ++i)
                    {
                        token.Append(s[i]);
                        if (i > 0 && s[i] == '/' && s[i - 1] == '*')
                        {
                            break;
                        }
                    }
                    string key = "comment_" + Guid.NewGuid().ToString().Replace('-', '_').ToLower();
                    _commentTokens.Add(key, token.ToString());
                    sb.Append(" " + key + " ");
                }
                else if (i < s.Length - 1 && c == '-' && s[i + 1] == '-')
                {
                    StringBuilder sbToken = new StringBuilder();
                    // Copies up to but not including the line break; stepping i back one lets the
                    // outer ++i land on the break, so it is kept in the output and lines stay
                    // apart.
                    for (; i < s.Length && (s[i] != '\r' && s[i] != '\n'); ++i)
                    {
                        sbToken.Append(s[i]);
                    }
                    if (i < s.Length)
                    {
                        if (s[i] == '\r' || s[i] == '\n')
                        {
                            --i;
                        }
                    }
                    string key = "comment_" + Guid.NewGuid().ToString().Replace('-', '_').ToLower();
                    _commentTokens.Add(key, sbToken.ToString());
                    sb.Append(" " + key + " ");
                }
                else if (c == '\'' || c == '"' || c == '[')
                {
                    // A literal ends at the first matching closer: the same quote character, or
                    // ']' for '['.
                    char endChar = c;
                    if (endChar.Equals('['))
                    {
                        endChar = ']';
                    }
                    StringBuilder sbToken = new StringBuilder();
                    sbToken.Append(c);

                    int startIndex = i;
                    bool foundEnd = false;

                    ++i;
                    for (; i < s.Length; ++i)
                    {
                        sbToken.Append(s[i]);
                        if (s[i].Equals(endChar))
                        {
                            foundEnd = true;
                            break;
                        }
                    }

                    // An opening quote or bracket with no closer throws, reporting the character
                    // and its start index, e.g. "Unclosed literal ' at 7".
                    if (!foundEnd)
                    {
                        throw new Exception(string.Format("Unclosed literal {0} at {1}", c, startIndex));
                    }

                    string key = "literal_" + Guid.NewGuid().ToString().Replace('-', '_').ToLower();
                    _literalTokens.Add(key, sbToken.ToString());
                    sb.Append(" " + key + " ");
                }
                else
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Glues each "." onto the token before it and the following token onto that, so ["dbo",
        /// ".", "t"] becomes ["dbo.t"] and "a.b.c" becomes one token; a "." that is the first token
        /// stays on its own.
        /// </summary>
        private List<string> RecombineDotTokens(List<string> tokens)
        {
            List<string> recombinedTokens = new List<string>();
            for (int i = 0; i < tokens.Count; ++i)
            {
                if (i > 0)
                {
                    if (tokens[i] == "." || tokens[i - 1] == ".")
                    {
                        recombinedTokens[recombinedTokens.Count - 1] += tokens[i];
                        continue;
                    }
                }
                recombinedTokens.Add(tokens[i]);
            }

            return recombinedTokens;
        }

        private void BuildLineTokenList()
        {
            _lineTokens.Add(";");
            _lineTokens.Add("go");
        }

        /// <summary>
        /// Entries containing spaces, such as "group by" and "left outer join", match only because
        /// RecombineKeyWordTokens first joins those words with a single space.
        /// </summary>
        private void BuildLineBreakTokenList()
        {
            _linebreakTokens = new List<string>();
            _linebreakTokens.Add(",");
            _linebreakTokens.Add("select");
            _linebreakTokens.Add("update");
            _linebreakTokens.Add("delete");
            _linebreakTokens.Add("insert");
            _linebreakTokens.Add("create");
            _linebreakTokens.Add("drop");
            _linebreakTokens.Add("truncate");
            _linebreakTokens.Add("alter");
            _linebreakTokens.Add("grant");
            _linebreakTokens.Add("close");
            _linebreakTokens.Add("deallocate");
            _linebreakTokens.Add("from");
            _linebreakTokens.Add("where");
            _linebreakTokens.Add("group by");
            _linebreakTokens.Add("having");
            _linebreakTokens.Add("order by");
            _linebreakTokens.Add("set");
            _linebreakTokens.Add("values");
            _linebreakTokens.Add("and");
            _linebreakTokens.Add("or");
            _linebreakTokens.Add("union");
            _linebreakTokens.Add("union all");
            _linebreakTokens.Add("left join");
            _linebreakTokens.Add("right join");
            _linebreakTokens.Add("full join");
            _linebreakTokens.Add("cross join");
            _linebreakTokens.Add("join");
            _linebreakTokens.Add("left outer join");
            _linebreakTokens.Add("right outer join");
            _linebreakTokens.Add("full outer join");
            _linebreakTokens.Add("if");
            _linebreakTokens.Add("else");
            _linebreakTokens.Add("begin");
            _linebreakTokens.Add("end");
            _linebreakTokens.Add("while");
            _linebreakTokens.Add("return");
            _linebreakTokens.Add("print");
            _linebreakTokens.Add("declare");
            _linebreakTokens.Add("cursor");
            _linebreakTokens.Add("fetch");
            _linebreakTokens.Add("for");
            _linebreakTokens.Add("into");
        }

        /// <summary>
        /// Joins multi-word keywords and two-symbol operators into single tokens separated by a
        /// space, matching words case-insensitively. Three-word outer joins are tried first, so
        /// "left outer join" is not taken as "left" plus "outer join".
        /// </summary>
        private List<string> RecombineKeyWordTokens(List<string> tokens)
        {
            List<string> combinedTokens = new List<string>();
            for (int i = 0; i < tokens.Count; ++i)
            {
                string token;

                if (i < tokens.Count - 2)
                {
                    if ((tokens[i].ToLower() == "left" && tokens[i + 1].ToLower() == "outer" && tokens[i + 2].ToLower() == "join")
                        || (tokens[i].ToLower() == "full" && tokens[i + 1].ToLower() == "outer" && tokens[i + 2].ToLower() == "join")
                        || (tokens[i].ToLower() == "right" && tokens[i + 1].ToLower() == "outer" && tokens[i + 2].ToLower() == "join")
                        )
                    {
                        token = tokens[i] + ' ' + tokens[i + 1] + ' ' + tokens[i + 2];
                        combinedTokens.Add(token);
                        i += 2;
                        continue;
                    }
                }

                if (i < tokens.Count - 1)
                {
                    if ((tokens[i].ToLower() == "order" && tokens[i + 1].ToLower() == "by")
                        || (tokens[i].ToLower() == "group" && tokens[i + 1].ToLower() == "by")
                        || (tokens[i].ToLower() == "inner" && tokens[i + 1].ToLower() == "join")
                        || (tokens[i].ToLower() == "outer" && tokens[i + 1].ToLower() == "join")
                        || (tokens[i].ToLower() == "right" && tokens[i + 1].ToLower() == "join")
                        || (tokens[i].ToLower() == "left" && tokens[i + 1].ToLower() == "join")
                        || (tokens[i].ToLower() == "full" && tokens[i + 1].ToLower() == "join")
                        || (tokens[i].ToLower() == "cross" && tokens[i + 1].ToLower() == "join")
                        || (tokens[i].ToLower() == "union" && tokens[i + 1].ToLower() == "all")
                        || (tokens[i] == "|" && tokens[i + 1] == "|")
                        || (tokens[i] == "!" && tokens[i + 1] == "=")
                        || (tokens[i] == "=" && tokens[i + 1] == "=")
                        || (tokens[i] == "<" && tokens[i + 1] == ">")
                        || (tokens[i] == ">" && tokens[i + 1] == "=")
                        || (tokens[i] == "<" && tokens[i + 1] == "=")
                        )
                    {
                        // Operators also get the space, so ">" followed by "=" becomes the token
                        // "> =" in the output.
                        token = tokens[i] + ' ' + tokens[i + 1];
                        combinedTokens.Add(token);
                        ++i;
                        continue;
                    }
                }

                combinedTokens.Add(tokens[i]);
            }

            return combinedTokens;
        }

        private List<string> ParseStringIntoTokens(string str)
        {
            // Each match is a run of word characters or a single non-whitespace symbol, so "x>=@p"
            // yields "x", ">", "=", "@", "p"; whitespace only separates matches.
            Regex r = new Regex(@"\w+|[^a-zA-Z_0-9 \t\r\v\f\n]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = r.Match(str);

            List<string> tokens = new List<string>();
            for (; m.Success; m = m.NextMatch())
            {
                // Comment placeholders are dropped here, and literal placeholders are swapped back
                // for their original text.
                if (_commentTokens.ContainsKey(m.Value) == false)
                {
                    if (_literalTokens.ContainsKey(m.Value))
                    {
                        tokens.Add(_literalTokens[m.Value]);
                    }
                    else
                    {
                        tokens.Add(m.Value);
                    }
                }
            }

            return tokens;
        }

        #endregion Private Methods
    }
}
