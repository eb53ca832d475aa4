// Part of the stand-in for the ActiveX report editor (AxEvnoRexEditCtrl2Lib over the
// EvnoRexEditCtrl2Lib interop): its document set, its one document, and the text range of a
// selection.
namespace AxEvnoRexEditCtrl2Lib
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// The editor's document set (one document).
    /// </summary>
    public class CdsDocumentSet
    {
        private readonly AxCdsEditorCtrl _editor;
        private readonly CdsDocument _document;

        internal CdsDocumentSet(AxCdsEditorCtrl editor)
        {
            _editor = editor;
            _document = new CdsDocument(editor);
        }

        /// <summary>
        /// Whether the document changed since it was loaded or marked clean.
        /// </summary>
        public bool IsDirty()
        {
            return _editor.Dirty;
        }

        public void MarkAsClean()
        {
            _editor.Dirty = false;
        }

        public EvnoRexEditCtrl2Lib.CdsEditorDocument GetDocument(int index)
        {
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException("index", "the document set holds one document");
            }
            return _document;
        }
    }

    internal sealed class CdsDocument : EvnoRexEditCtrl2Lib.CdsEditorDocument
    {
        private readonly AxCdsEditorCtrl _editor;

        internal CdsDocument(AxCdsEditorCtrl editor)
        {
            _editor = editor;
        }

        /// <summary>
        /// Keeps the document model (a CDA template) the document is edited against.
        /// </summary>
        public void SetDocumentModelAsXmlString(string model, string a, string b)
        {
            _editor.SetDocumentModel(model);
        }

        public void InsertSectionTemplatesAsXmlString(string template)
        {
            _editor.InsertSectionTemplates(template);
        }
    }

    /// <summary>
    /// A range of the editor's text, from GetVisibleSelection.
    /// </summary>
    public class CdsTextRange
    {
        private readonly AxCdsEditorCtrl _editor;
        internal int Begin;
        internal int End;

        internal CdsTextRange(AxCdsEditorCtrl editor, int start, int length)
        {
            _editor = editor;
            Begin = start;
            End = start + length;
        }

        public CdsTextPosition GetBegin()
        {
            return new CdsTextPosition(this, true);
        }

        public CdsTextPosition GetEnd()
        {
            return new CdsTextPosition(this, false);
        }

        /// <summary>
        /// Makes the range the editor's selection.
        /// </summary>
        public void Select()
        {
            onUi(delegate { _editor.TextBox.Select(Begin, End - Begin); });
        }

        /// <summary>
        /// Replaces the range's text; the range then covers the new text.
        /// </summary>
        public void ReplaceText(string text)
        {
            onUi(delegate { replace(text ?? ""); });
        }

        /// <summary>
        /// Replaces the range with a CDA fragment (paragraphs, titles, sections, lists). Throws
        /// when the string is not XML.
        /// </summary>
        public void InsertCdsFragmentAsXmlString(string fragment)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(fragment);
            List<string> lines = new List<string>();
            List<string> titles = new List<string>();
            fragmentLines(doc.DocumentElement, lines, titles);
            onUi(delegate
            {
                foreach (string t in titles)
                {
                    _editor.AddTitle(t, false);
                }
                replace(String.Join("\n", lines.ToArray()));
                _editor.ReformatTitles();
            });
        }

        /// <summary>
        /// The range as a CDA fragment: a text element with a paragraph (or, for a section title,
        /// a title) per line.
        /// </summary>
        public string GetCdsFragmentAsXmlString()
        {
            string selected = null;
            onUi(delegate
            {
                string t = _editor.TextBox.Text;
                int b = Math.Min(Begin, t.Length);
                selected = t.Substring(b, Math.Min(End, t.Length) - b);
            });
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("text", AxCdsEditorCtrl.Hl7);
            doc.AppendChild(root);
            foreach (string l in selected.Replace("\r", "").Split('\n'))
            {
                string line = l.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                XmlElement e = doc.CreateElement(_editor.IsTitle(line) ? "title" : "paragraph", AxCdsEditorCtrl.Hl7);
                e.InnerText = line;
                root.AppendChild(e);
            }
            return doc.OuterXml;
        }

        private void replace(string text)
        {
            System.Windows.Forms.RichTextBox box = _editor.TextBox;
            bool readOnly = box.ReadOnly;
            box.ReadOnly = false;
            box.Select(Begin, End - Begin);
            box.SelectedText = text;
            box.ReadOnly = readOnly;
            End = Begin + text.Length;
            _editor.Dirty = true;
        }

        private static void fragmentLines(XmlNode node, List<string> lines, List<string> titles)
        {
            foreach (XmlNode n in node.ChildNodes)
            {
                if (n is XmlText || n is XmlCDataSection)
                {
                    addLines(n.InnerText, lines);
                    continue;
                }
                XmlElement e = n as XmlElement;
                if (e == null)
                {
                    continue;
                }
                switch (e.LocalName)
                {
                    case "title":
                        if (e.InnerText.Trim().Length > 0)
                        {
                            titles.Add(e.InnerText.Trim());
                            lines.Add(e.InnerText.Trim());
                        }
                        break;
                    case "paragraph":
                    case "item":
                    case "content":
                        addLines(e.InnerText, lines);
                        break;
                    default:
                        fragmentLines(e, lines, titles);
                        break;
                }
            }
        }

        private static void addLines(string text, List<string> lines)
        {
            foreach (string l in text.Replace("\r", "").Split('\n'))
            {
                if (l.Trim().Length > 0)
                {
                    lines.Add(l.Trim());
                }
            }
        }

        private void onUi(Action a)
        {
            if (_editor.IsHandleCreated && _editor.InvokeRequired)
            {
                _editor.Invoke(a);
                return;
            }
            a();
        }
    }

    /// <summary>
    /// One end of a CdsTextRange.
    /// </summary>
    public class CdsTextPosition
    {
        private readonly CdsTextRange _range;
        private readonly bool _begin;

        internal CdsTextPosition(CdsTextRange range, bool begin)
        {
            _range = range;
            _begin = begin;
        }

        internal int Offset
        {
            get { return _begin ? _range.Begin : _range.End; }
        }

        /// <summary>
        /// Moves this end of its range to the other position.
        /// </summary>
        public void MoveTo(CdsTextPosition other)
        {
            if (_begin)
            {
                _range.Begin = other.Offset;
            }
            else
            {
                _range.End = other.Offset;
            }
        }
    }
}
