// Stand-in for Word's object model (Microsoft.Office.Interop.Word), for running the add-in where
// there is no Word: it keeps the document in memory as Word would, with the members the add-in
// calls and those its host and tests read back.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public enum WdParagraphAlignment
    {
        wdAlignParagraphLeft = 0,
        wdAlignParagraphRight = 2
    }

    /// <summary>
    /// Word itself: a new Application has one blank document, the active one.
    /// </summary>
    public class Application
    {
        private Document _activeDocument = new Document();
        public Document ActiveDocument
        {
            get { return _activeDocument; }
        }

        private Selection _selection;
        public Selection Selection
        {
            get { return _selection; }
        }

        public Application()
        {
            _selection = new Selection(_activeDocument);
        }
    }

    /// <summary>
    /// A document: its paragraphs in order; a blank one has one empty paragraph.
    /// </summary>
    public class Document
    {
        private List<Paragraph> _paragraphs = new List<Paragraph> { new Paragraph() };
        public List<Paragraph> Paragraphs
        {
            get { return _paragraphs; }
        }
    }

    /// <summary>
    /// One paragraph: its format and the runs of text typed into it.
    /// </summary>
    public class Paragraph
    {
        private ParagraphFormat _format = new ParagraphFormat();
        public ParagraphFormat Format
        {
            get { return _format; }
        }

        private List<Range> _runs = new List<Range>();
        public List<Range> Runs
        {
            get { return _runs; }
        }
    }

    /// <summary>
    /// A paragraph's alignment and direction.
    /// </summary>
    public class ParagraphFormat
    {
        private WdParagraphAlignment _alignment = WdParagraphAlignment.wdAlignParagraphLeft;
        public WdParagraphAlignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }

        private Boolean _rightToLeft;
        public Boolean RightToLeft
        {
            get { return _rightToLeft; }
            set { _rightToLeft = value; }
        }
    }

    /// <summary>
    /// A run of text with the font in force when it was typed.
    /// </summary>
    public class Range
    {
        private String _text;
        public String Text
        {
            get { return _text; }
            set { _text = value; }
        }

        private Font _font = new Font();
        public Font Font
        {
            get { return _font; }
        }
    }

    /// <summary>
    /// A font: Bold and Italic are 1 on, 0 off.
    /// </summary>
    public class Font
    {
        private Int32 _bold;
        public Int32 Bold
        {
            get { return _bold; }
            set { _bold = value; }
        }

        private Int32 _italic;
        public Int32 Italic
        {
            get { return _italic; }
            set { _italic = value; }
        }
    }

    /// <summary>
    /// The cursor, at the end of the document's last paragraph.
    /// </summary>
    public class Selection
    {
        private Document _document;
        private Font _font = new Font();
        public Font Font
        {
            get { return _font; }
        }

        /// <summary>
        /// The current paragraph's format.
        /// </summary>
        public ParagraphFormat ParagraphFormat
        {
            get { return Current.Format; }
        }

        public Selection(Document document)
        {
            _document = document;
        }

        private Paragraph Current
        {
            get { return _document.Paragraphs[_document.Paragraphs.Count - 1]; }
        }

        public void TypeText(String text)
        {
            Range run = new Range();
            run.Text = text;
            run.Font.Bold = _font.Bold;
            run.Font.Italic = _font.Italic;
            Current.Runs.Add(run);
        }

        /// <summary>
        /// Starts a new paragraph that keeps the current alignment and direction.
        /// </summary>
        public void TypeParagraph()
        {
            Paragraph next = new Paragraph();
            next.Format.Alignment = Current.Format.Alignment;
            next.Format.RightToLeft = Current.Format.RightToLeft;
            _document.Paragraphs.Add(next);
        }

        public void RtlPara()
        {
            Current.Format.RightToLeft = true;
        }

        public void LtrPara()
        {
            Current.Format.RightToLeft = false;
        }
    }
}
