// Stand-in for the ActiveX report editor's Windows Forms wrapper (AxEvnoRexEditCtrl2Lib over the
// EvnoRexEditCtrl2Lib interop). An AxHost can't be shown under Mono, so this is a UserControl that
// keeps OcxState and ISupportInitialize for the designers and edits the CDA report in a
// RichTextBox: each section's title on a line of its own (bold), then its paragraphs, one a line.
namespace AxEvnoRexEditCtrl2Lib
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    public class AxCdsEditorCtrl : UserControl, ISupportInitialize
    {
        internal const string Hl7 = "urn:hl7-org:v3";
        internal const string CdaExtensions = "http://welrevan.com/cdaExtensions";

        private readonly RichTextBox _text;
        private readonly CdsDocumentSet _documentSet;
        private readonly CdsAudioPlayer _player;
        private readonly Dictionary<string, string> _renderStyles = new Dictionary<string, string>();
        private readonly HashSet<string> _sectionTitles = new HashSet<string>();
        private readonly HashSet<string> _subSectionTitles = new HashSet<string>();
        private AxHost.State _ocxState;
        private bool _initializing;
        private XmlDocument _loaded;
        private string _documentModel;
        private bool _dirty;
        private bool _rendering;
        private bool _showConceptInformation;
        private bool _highlightRelevantText;
        private double _confidenceThreshold;
        private bool _spellCheckOnTheFly;
        private bool _caretAttachedToHighlight = true;

        public AxCdsEditorCtrl()
        {
            _text = new RichTextBox();
            _text.Dock = DockStyle.Fill;
            _text.HideSelection = false;
            _text.TextChanged += delegate { if (!_rendering) { _dirty = true; } };
            Controls.Add(_text);
            _documentSet = new CdsDocumentSet(this);
            _player = new CdsAudioPlayer();
        }

        #region hosting

        /// <summary>
        /// The ActiveX control's persisted state, kept as the designer sets it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState
        {
            // In this stub the getter returns only what was last set. AxHost instead saves a fresh
            // state from the ActiveX control once that control is running.
            get { return _ocxState; }
            set { _ocxState = value; }
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
        }

        #endregion

        #region document

        /// <summary>
        /// Shows the CDA document: its sections' titles and paragraphs. The document is clean
        /// afterwards.
        /// </summary>
        public void LoadDocumentSetAsXmlString(string xml)
        {
            XmlDocument doc = parse(xml);
            onUi(delegate
            {
                _loaded = doc;
                render(doc);
                _dirty = false;
                return 0;
            });
        }

        /// <summary>
        /// The document as CDA: what was loaded, with its body's sections made from the edited
        /// text (other parts of the document, such as mm:worktype, are kept).
        /// </summary>
        public string SaveDocumentAsXmlString()
        {
            return onUi(delegate { return compose().OuterXml; });
        }

        public string SaveDocumentAsXmlString(int index)
        {
            _documentSet.GetDocument(index);
            return SaveDocumentAsXmlString();
        }

        public CdsDocumentSet GetDocumentSet()
        {
            return _documentSet;
        }

        /// <summary>
        /// Empties the editor: no document, no audio.
        /// </summary>
        public void Reset()
        {
            _player.Unload();
            onUi(delegate
            {
                _loaded = null;
                _documentModel = null;
                _sectionTitles.Clear();
                _subSectionTitles.Clear();
                _rendering = true;
                _text.Clear();
                _rendering = false;
                _dirty = false;
                return 0;
            });
        }

        internal bool Dirty
        {
            get { return _dirty; }
            set { _dirty = value; }
        }

        internal void SetDocumentModel(string model)
        {
            parse(model);
            _documentModel = model;
        }

        /// <summary>
        /// Adds the template's sections the document doesn't have yet (by title) at the end of its
        /// body, and takes the template's mm:worktype.
        /// </summary>
        internal void InsertSectionTemplates(string template)
        {
            XmlDocument t = parse(template);
            onUi(delegate
            {
                XmlDocument doc = compose();
                XmlElement body = structuredBody(doc, true);
                HashSet<string> have = new HashSet<string>();
                foreach (XmlElement s in topSections(doc))
                {
                    have.Add(titleOf(s));
                }
                foreach (XmlElement s in topSections(t))
                {
                    if (have.Contains(titleOf(s)))
                    {
                        continue;
                    }
                    XmlElement component = doc.CreateElement("component", Hl7);
                    component.AppendChild(doc.ImportNode(s, true));
                    body.AppendChild(component);
                }
                XmlNodeList worktypes = t.GetElementsByTagName("worktype", CdaExtensions);
                if (worktypes.Count > 0)
                {
                    List<XmlNode> old = new List<XmlNode>();
                    foreach (XmlNode n in doc.GetElementsByTagName("worktype", CdaExtensions))
                    {
                        old.Add(n);
                    }
                    foreach (XmlNode n in old)
                    {
                        n.ParentNode.RemoveChild(n);
                    }
                    doc.DocumentElement.InsertBefore(doc.ImportNode(worktypes[0], true), doc.DocumentElement.FirstChild);
                }
                _loaded = doc;
                render(doc);
                _dirty = true;
                return 0;
            });
        }

        private static XmlDocument parse(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            return doc;
        }

        /// <summary>
        /// Fills the text box from the document: titles of sections (bold) and of subsections
        /// (bold italic) on their own lines, then their paragraphs.
        /// </summary>
        private void render(XmlDocument doc)
        {
            _sectionTitles.Clear();
            _subSectionTitles.Clear();
            List<string> lines = new List<string>();
            foreach (XmlElement s in topSections(doc))
            {
                renderSection(s, lines, false);
            }
            _rendering = true;
            try
            {
                _text.Clear();
                _text.Text = String.Join("\n", lines.ToArray());
                formatTitles();
                _text.Select(0, 0);
            }
            finally
            {
                _rendering = false;
            }
        }

        private void renderSection(XmlElement section, List<string> lines, bool sub)
        {
            string title = titleOf(section);
            if (title.Length > 0)
            {
                (sub ? _subSectionTitles : _sectionTitles).Add(title);
                lines.Add(title);
            }
            foreach (XmlNode child in section.ChildNodes)
            {
                XmlElement e = child as XmlElement;
                if (e == null || e.NamespaceURI != Hl7)
                {
                    continue;
                }
                if (e.LocalName == "text")
                {
                    textLines(e, lines);
                }
                else if (e.LocalName == "component")
                {
                    foreach (XmlNode n in e.ChildNodes)
                    {
                        if (n is XmlElement && n.LocalName == "section")
                        {
                            renderSection((XmlElement)n, lines, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The lines of a section's text: one per paragraph or list item, and one for any other
        /// content.
        /// </summary>
        internal static void textLines(XmlElement text, List<string> lines)
        {
            foreach (XmlNode n in text.ChildNodes)
            {
                if (n is XmlElement && n.LocalName == "list")
                {
                    foreach (XmlNode item in n.ChildNodes)
                    {
                        addLines(item.InnerText, lines);
                    }
                }
                else if (n is XmlElement || n is XmlText || n is XmlCDataSection)
                {
                    addLines(n.InnerText, lines);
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

        private void formatTitles()
        {
            string[] lines = _text.Lines;
            for (int i = 0; i < lines.Length; i++)
            {
                string l = lines[i].Trim();
                FontStyle style = FontStyle.Regular;
                if (_sectionTitles.Contains(l))
                {
                    style = FontStyle.Bold;
                }
                else if (_subSectionTitles.Contains(l))
                {
                    style = FontStyle.Bold | FontStyle.Italic;
                }
                else
                {
                    continue;
                }
                _text.Select(_text.GetFirstCharIndexFromLine(i), lines[i].Length);
                _text.SelectionFont = new Font(_text.Font, style);
            }
        }

        /// <summary>
        /// The loaded document (or an empty ClinicalDocument) with its body rebuilt from the text:
        /// a title line starts a section (keeping what else the loaded section of that title
        /// held), a subsection title a subsection in it, and every other line is a paragraph.
        /// </summary>
        private XmlDocument compose()
        {
            XmlDocument doc = _loaded != null ? (XmlDocument)_loaded.CloneNode(true) :
                parse("<ClinicalDocument xmlns=\"" + Hl7 + "\" xmlns:mm=\"" + CdaExtensions + "\"></ClinicalDocument>");
            Dictionary<string, XmlElement> originals = new Dictionary<string, XmlElement>();
            foreach (XmlElement s in doc.GetElementsByTagName("section", Hl7))
            {
                string t = titleOf(s);
                if (!originals.ContainsKey(t))
                {
                    originals[t] = s;
                }
            }
            List<string> lines = new List<string>();
            foreach (string l in _text.Lines)
            {
                if (l.Trim().Length > 0)
                {
                    lines.Add(l.Trim());
                }
            }
            XmlElement body = structuredBody(doc, lines.Count > 0);
            if (body == null)
            {
                return doc;
            }
            List<XmlNode> old = new List<XmlNode>();
            foreach (XmlNode n in body.ChildNodes)
            {
                if (n.LocalName == "component")
                {
                    old.Add(n);
                }
            }
            foreach (XmlNode n in old)
            {
                body.RemoveChild(n);
            }

            XmlElement section = null;
            XmlElement subSection = null;
            foreach (string line in lines)
            {
                if (_sectionTitles.Contains(line))
                {
                    section = newSection(doc, body, line, originals);
                    subSection = null;
                }
                else if (_subSectionTitles.Contains(line))
                {
                    if (section == null)
                    {
                        section = newSection(doc, body, "", originals);
                    }
                    subSection = newSection(doc, section, line, originals);
                }
                else
                {
                    if (section == null)
                    {
                        section = newSection(doc, body, "", originals);
                    }
                    XmlElement target = subSection ?? section;
                    XmlElement text = child(target, "text");
                    XmlElement p = doc.CreateElement("paragraph", Hl7);
                    p.InnerText = line;
                    text.AppendChild(p);
                }
            }
            return doc;
        }

        private static XmlElement newSection(XmlDocument doc, XmlElement parent, string title, Dictionary<string, XmlElement> originals)
        {
            XmlElement section;
            XmlElement original;
            if (originals.TryGetValue(title, out original))
            {
                section = (XmlElement)original.CloneNode(true);
                List<XmlNode> drop = new List<XmlNode>();
                foreach (XmlNode n in section.ChildNodes)
                {
                    if (n.NamespaceURI == Hl7 && (n.LocalName == "title" || n.LocalName == "text" || n.LocalName == "component"))
                    {
                        drop.Add(n);
                    }
                }
                foreach (XmlNode n in drop)
                {
                    section.RemoveChild(n);
                }
            }
            else
            {
                section = doc.CreateElement("section", Hl7);
            }
            if (title.Length > 0)
            {
                section.AppendChild(doc.CreateElement("title", Hl7)).InnerText = title;
            }
            section.AppendChild(doc.CreateElement("text", Hl7));
            XmlElement component = doc.CreateElement("component", Hl7);
            component.AppendChild(section);
            parent.AppendChild(component);
            return section;
        }

        private static XmlElement child(XmlElement parent, string localName)
        {
            foreach (XmlNode n in parent.ChildNodes)
            {
                if (n is XmlElement && n.LocalName == localName && n.NamespaceURI == Hl7)
                {
                    return (XmlElement)n;
                }
            }
            return null;
        }

        /// <summary>
        /// The document's component/structuredBody, made when create is set and it has none.
        /// </summary>
        private static XmlElement structuredBody(XmlDocument doc, bool create)
        {
            XmlNodeList bodies = doc.GetElementsByTagName("structuredBody", Hl7);
            if (bodies.Count > 0)
            {
                return (XmlElement)bodies[0];
            }
            if (!create)
            {
                return null;
            }
            XmlElement component = doc.CreateElement("component", Hl7);
            doc.DocumentElement.AppendChild(component);
            return (XmlElement)component.AppendChild(doc.CreateElement("structuredBody", Hl7));
        }

        /// <summary>
        /// The sections not inside another section, in document order.
        /// </summary>
        private static List<XmlElement> topSections(XmlDocument doc)
        {
            List<XmlElement> result = new List<XmlElement>();
            foreach (XmlElement s in doc.GetElementsByTagName("section", Hl7))
            {
                bool nested = false;
                for (XmlNode p = s.ParentNode; p != null; p = p.ParentNode)
                {
                    if (p.LocalName == "section" && p.NamespaceURI == Hl7)
                    {
                        nested = true;
                        break;
                    }
                }
                if (!nested)
                {
                    result.Add(s);
                }
            }
            return result;
        }

        private static string titleOf(XmlElement section)
        {
            XmlElement title = child(section, "title");
            return title == null ? "" : title.InnerText.Trim();
        }

        #endregion

        #region selection and editing

        /// <summary>
        /// The selected range of the text.
        /// </summary>
        public CdsTextRange GetVisibleSelection()
        {
            return onUi(delegate { return new CdsTextRange(this, _text.SelectionStart, _text.SelectionLength); });
        }

        public bool Editable
        {
            get { return onUi(delegate { return !_text.ReadOnly; }); }
            set { onUi(delegate { _text.ReadOnly = !value; return 0; }); }
        }

        public void Cut() { onUi(delegate { _text.Cut(); return 0; }); }
        public void Copy() { onUi(delegate { _text.Copy(); return 0; }); }
        public void Paste() { onUi(delegate { _text.Paste(); return 0; }); }
        public void SelectAll() { onUi(delegate { _text.SelectAll(); return 0; }); }

        /// <summary>
        /// Undoes the last edit of the text.
        /// </summary>
        public void Undo() { onUi(delegate { if (!_text.ReadOnly && _text.CanUndo) { _text.Undo(); } return 0; }); }

        public void ToggleBold() { toggleStyle(FontStyle.Bold); }
        public void ToggleItalic() { toggleStyle(FontStyle.Italic); }
        public void ToggleUnderline() { toggleStyle(FontStyle.Underline); }

        /// <summary>
        /// Makes the selected lines section titles, or plain paragraphs again if they all are.
        /// </summary>
        public void ToggleSection() { toggleTitle(_sectionTitles, _subSectionTitles); }

        /// <summary>
        /// Makes the selected lines subsection titles, or plain paragraphs again if they all are.
        /// </summary>
        public void ToggleSubSection() { toggleTitle(_subSectionTitles, _sectionTitles); }

        public void ToggleCdaSubSection() { ToggleSubSection(); }

        public void ToggleList()
        {
            onUi(delegate { if (!_text.ReadOnly) { _text.SelectionBullet = !_text.SelectionBullet; _dirty = true; } return 0; });
        }

        /// <summary>
        /// Upper-cases the selection, or lower-cases it when it has no lower-case letter.
        /// </summary>
        public void ToggleCase()
        {
            onUi(delegate
            {
                string s = _text.SelectedText;
                if (s.Length == 0 || _text.ReadOnly)
                {
                    return 0;
                }
                int start = _text.SelectionStart;
                _text.SelectedText = (s.ToUpperInvariant() != s) ? s.ToUpperInvariant() : s.ToLowerInvariant();
                _text.Select(start, s.Length);
                return 0;
            });
        }

        public void IndentSelection()
        {
            onUi(delegate { if (!_text.ReadOnly) { _text.SelectionIndent += 20; _dirty = true; } return 0; });
        }

        public void OutdentSelection()
        {
            onUi(delegate { if (!_text.ReadOnly) { _text.SelectionIndent = Math.Max(0, _text.SelectionIndent - 20); _dirty = true; } return 0; });
        }

        /// <summary>
        /// Deletes the word right of the caret (and the spaces before it).
        /// </summary>
        public void DeleteRightWord()
        {
            onUi(delegate
            {
                if (_text.ReadOnly)
                {
                    return 0;
                }
                string t = _text.Text;
                int start = _text.SelectionStart;
                int end = start;
                while (end < t.Length && Char.IsWhiteSpace(t[end])) { end++; }
                while (end < t.Length && !Char.IsWhiteSpace(t[end])) { end++; }
                _text.Select(start, end - start);
                _text.SelectedText = "";
                return 0;
            });
        }

        /// <summary>
        /// Deletes the word left of the caret (and the spaces after it).
        /// </summary>
        public void DeleteLeftWord()
        {
            onUi(delegate
            {
                if (_text.ReadOnly)
                {
                    return 0;
                }
                string t = _text.Text;
                int end = _text.SelectionStart;
                int start = end;
                while (start > 0 && Char.IsWhiteSpace(t[start - 1])) { start--; }
                while (start > 0 && !Char.IsWhiteSpace(t[start - 1])) { start--; }
                _text.Select(start, end - start);
                _text.SelectedText = "";
                return 0;
            });
        }

        /// <summary>
        /// There is no spelling dictionary here: nothing to mark.
        /// </summary>
        public void SpellCheck2()
        {
        }

        /// <summary>
        /// There is no grammar checker here: nothing to mark.
        /// </summary>
        public void GrammarCheck()
        {
        }

        public bool ShowConceptInformation
        {
            get { return _showConceptInformation; }
            set { _showConceptInformation = value; }
        }

        public bool HighlightRelevantText
        {
            get { return _highlightRelevantText; }
            set { _highlightRelevantText = value; }
        }

        public double ConfidenceThreshold
        {
            get { return _confidenceThreshold; }
            set { _confidenceThreshold = value; }
        }

        public bool SpellCheckOnTheFly
        {
            get { return _spellCheckOnTheFly; }
            set { _spellCheckOnTheFly = value; }
        }

        /// <summary>
        /// Keeps the style; a background colour for the body or the editing area is shown.
        /// </summary>
        public void SetRenderStyle(string selector, string property, string value)
        {
            _renderStyles[selector + "|" + property] = value;
            bool background = property == "background-color" || property == "backgroundColor";
            if (!background)
            {
                return;
            }
            Color color;
            try
            {
                color = ColorTranslator.FromHtml(value);
            }
            catch (Exception)
            {
                return;
            }
            onUi(delegate
            {
                if (selector == "Body")
                {
                    BackColor = color;
                }
                else if (selector == "div.contentEditor")
                {
                    _text.BackColor = color;
                }
                return 0;
            });
        }

        internal RichTextBox TextBox
        {
            get { return _text; }
        }

        internal bool IsTitle(string line)
        {
            return _sectionTitles.Contains(line) || _subSectionTitles.Contains(line);
        }

        internal void AddTitle(string line, bool sub)
        {
            (sub ? _subSectionTitles : _sectionTitles).Add(line);
        }

        internal void ReformatTitles()
        {
            bool rendering = _rendering;
            _rendering = true;
            int start = _text.SelectionStart, length = _text.SelectionLength;
            formatTitles();
            _text.Select(start, length);
            _rendering = rendering;
        }

        private void toggleStyle(FontStyle style)
        {
            onUi(delegate
            {
                if (_text.ReadOnly)
                {
                    return 0;
                }
                Font f = _text.SelectionFont ?? _text.Font;
                _text.SelectionFont = new Font(f, f.Style ^ style);
                _dirty = true;
                return 0;
            });
        }

        private void toggleTitle(HashSet<string> titles, HashSet<string> other)
        {
            onUi(delegate
            {
                if (_text.ReadOnly)
                {
                    return 0;
                }
                int first = _text.GetLineFromCharIndex(_text.SelectionStart);
                int last = _text.GetLineFromCharIndex(_text.SelectionStart + _text.SelectionLength);
                string[] lines = _text.Lines;
                List<string> selected = new List<string>();
                for (int i = first; i <= last && i < lines.Length; i++)
                {
                    if (lines[i].Trim().Length > 0)
                    {
                        selected.Add(lines[i].Trim());
                    }
                }
                if (selected.Count == 0)
                {
                    return 0;
                }
                bool all = selected.TrueForAll(titles.Contains);
                foreach (string l in selected)
                {
                    if (all)
                    {
                        titles.Remove(l);
                    }
                    else
                    {
                        titles.Add(l);
                        other.Remove(l);
                    }
                }
                int start = _text.SelectionStart, length = _text.SelectionLength;
                _rendering = true;
                for (int i = first; i <= last && i < lines.Length; i++)
                {
                    _text.Select(_text.GetFirstCharIndexFromLine(i), lines[i].Length);
                    _text.SelectionFont = new Font(_text.Font, FontStyle.Regular);
                }
                formatTitles();
                _text.Select(start, length);
                _rendering = false;
                _dirty = true;
                return 0;
            });
        }

        #endregion

        #region audio

        /// <summary>
        /// Loads WAV audio from a COM IStream (or a Stream) for playback.
        /// </summary>
        public void LoadAudioFromStream(object stream)
        {
            _player.Load(stream);
        }

        /// <summary>
        /// True once audio is loaded (until Reset).
        /// </summary>
        public bool CanPlayback()
        {
            return _player.Loaded;
        }

        public CdsAudioPlayer GetAudioPlayer()
        {
            return _player;
        }

        /// <summary>
        /// Starts playback at PlaybackSpeed, backwards when RewindPlayback is set.
        /// </summary>
        public void PlaybackStart()
        {
            _player.Start();
        }

        public void PlaybackStop()
        {
            _player.Stop();
        }

        public float PlaybackSpeed
        {
            get { return _player.Speed; }
            set { _player.Speed = value; }
        }

        public bool RewindPlayback
        {
            get { return _player.Rewind; }
            set { _player.Rewind = value; }
        }

        /// <summary>
        /// How fast silences are played (1 = as recorded).
        /// </summary>
        public float SilenceSpeed
        {
            get { return _player.SilenceSpeed; }
            set { _player.SilenceSpeed = value; }
        }

        public int GetPlaybackPos()
        {
            return _player.GetPlaybackPos();
        }

        public void SetPlaybackPos(int pos)
        {
            _player.SetPlaybackPos(pos);
        }

        /// <summary>
        /// The length of the loaded audio in milliseconds (all of it is here).
        /// </summary>
        public int GetPlaybackLengthDownloaded()
        {
            return _player.Length;
        }

        /// <summary>
        /// Whether the caret follows the playback highlight.
        /// </summary>
        public void DetachCaretFromHighlight()
        {
            _caretAttachedToHighlight = false;
        }

        public void AttachCaretToHighlight()
        {
            _caretAttachedToHighlight = true;
        }

        /// <summary>
        /// With no words tied to the audio here, the highlight follows the caret by attaching it.
        /// </summary>
        public void MoveHighlightToCaret()
        {
            _caretAttachedToHighlight = true;
        }

        #endregion

        /// <summary>
        /// Runs on the control's thread (the ActiveX control is apartment-bound).
        /// </summary>
        private T onUi<T>(Func<T> f)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                return (T)Invoke(f);
            }
            return f();
        }
    }
}
