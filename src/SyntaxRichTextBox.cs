using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RENRITEC.MES.FW.SQLMAP.Tools
{
    /// <summary>
    /// A RichTextBox that colours keywords, strings, integers and comments as its Settings say.
    /// </summary>
    public class SyntaxRichTextBox : RichTextBox
    {
        public class SyntaxSettings
        {
            public readonly List<string> Keywords = new List<string>();
            /// <summary>The token that starts a comment; it runs to the end of its line.</summary>
            public string Comment = string.Empty;
            public Color KeywordColor, CommentColor, StringColor, IntegerColor;
            public bool EnableStrings, EnableIntegers;
        }

        private readonly SyntaxSettings _Settings = new SyntaxSettings();
        private Regex _KeywordRegex;

        public SyntaxSettings Settings
        {
            get { return _Settings; }
        }

        private float _Zoom = 1f;
        private Font _UnzoomedFont;

        /// <summary>
        /// RichTextBox's zoom, which Mono keeps but never applies: here it scales the font, within the
        /// bounds that RichTextBox sets (between 1/64 and 64), and throws outside them. A new font drops
        /// the colours, so the text is coloured again.
        /// </summary>
        public new float ZoomFactor
        {
            get { return _Zoom; }
            set
            {
                if (value <= 1f / 64 || value >= 64f)
                    throw new ArgumentException("ZoomFactor must be between 1/64 and 64.");
                if (_UnzoomedFont == null) _UnzoomedFont = Font;
                _Zoom = value;
                Font = new Font(_UnzoomedFont.FontFamily, _UnzoomedFont.Size * value, _UnzoomedFont.Style);
                ProcessAllLines();
            }
        }

        /// <summary>
        /// Builds the matching of the keywords: whole words, in any case.
        /// </summary>
        public void CompileKeywords()
        {
            List<string> words = _Settings.Keywords.ConvertAll(Regex.Escape);
            _KeywordRegex = words.Count == 0 ? null
                : new Regex(@"\b(" + string.Join("|", words) + @")\b", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Colours the whole text, keeping the caret and selection.
        /// </summary>
        public void ProcessAllLines()
        {
            int start = SelectionStart, length = SelectionLength;
            string text = Text;
            Select(0, text.Length);
            SelectionColor = ForeColor;
            if (_Settings.EnableIntegers) ColorMatches(new Regex(@"\b\d+\b"), text, _Settings.IntegerColor);
            if (_KeywordRegex != null) ColorMatches(_KeywordRegex, text, _Settings.KeywordColor);
            if (_Settings.EnableStrings) ColorMatches(new Regex("'[^'\\n]*'|\"[^\"\\n]*\""), text, _Settings.StringColor);
            if (_Settings.Comment.Length > 0) ColorMatches(new Regex(Regex.Escape(_Settings.Comment) + ".*"), text, _Settings.CommentColor);
            Select(start, length);
        }

        private void ColorMatches(Regex regex, string text, Color color)
        {
            foreach (Match m in regex.Matches(text))
            {
                Select(m.Index, m.Length);
                SelectionColor = color;
            }
        }
    }
}
