/*
 * Holds one per-language text entry of a chapter, tied to its chapter group and language by id. It
 * carries the title, the body text, an ordering number and display flags. Every property is a
 * plain get/set over its own private field with no checks or defaults beyond the language's zero,
 * false and null.
 */
using System;

namespace norbeNo.Classes
{
    public class chapterData
    {
        private Int64 _Id;

        public Int64 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private Int64 _chapterGroupId;

        public Int64 ChapterGroupId
        {
            get { return _chapterGroupId; }
            set { _chapterGroupId = value; }
        }

        private Int64 _languageId;

        public Int64 LanguageId
        {
            get { return _languageId; }
            set { _languageId = value; }
        }

        private String _titleChapter;

        public String TitleChapter
        {
            get { return _titleChapter; }
            set { _titleChapter = value; }
        }

        /// <summary>
        /// Set independently of TxtData, so HasText can be true while TxtData is null or empty, and
        /// the reverse.
        /// </summary>
        private Boolean _hasText;

        public Boolean HasText
        {
            get { return _hasText; }
            set { _hasText = value; }
        }

        private Boolean _original;

        public Boolean Original
        {
            get { return _original; }
            set { _original = value; }
        }

        private String _txtData;

        public String TxtData
        {
            get { return _txtData; }
            set { _txtData = value; }
        }

        private String _contribution;

        public String Contribution
        {
            get { return _contribution; }
            set { _contribution = value; }
        }

        /// <summary>
        /// A 64-bit number with no range or uniqueness rule enforced here; any sorting by it
        /// happens in callers.
        /// </summary>
        private Int64 _dataOrdering;

        public Int64 DataOrdering
        {
            get { return _dataOrdering; }
            set { _dataOrdering = value; }
        }

        /// <summary>
        /// Stored per entry, separately from the same flag on bookNames.
        /// </summary>
        private Boolean _directionRTL;
        public Boolean DirectionRTL
        {
            get { return _directionRTL; }
            set { _directionRTL = value; }
        }

    }
}
