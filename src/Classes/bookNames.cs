/*
 * Holds one per-language title record for a book. The two ids link it to a book group and a
 * language, and the other fields carry display text and flags. Every property is a plain get/set
 * over its own private field with no validation. Until a caller assigns them, strings are null,
 * ids are 0 and flags are false.
 */
using System;

namespace norbeNo.Classes
{
    public class bookNames
    {
        private Int64 _Id;

        public Int64 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// Links this record to a book group; nothing here checks that the group exists or that the
        /// pair with LanguageId is unique.
        /// </summary>
        private Int64 _bookGroupId;

        public Int64 BookGroupId
        {
            get { return _bookGroupId; }
            set { _bookGroupId = value; }
        }

        private Int64 _languageId;

        public Int64 LanguageId
        {
            get { return _languageId; }
            set { _languageId = value; }
        }

        private String _languageEnglish;

        public String LanguageEnglish
        {
            get { return _languageEnglish; }
            set { _languageEnglish = value; }
        }

        /// <summary>
        /// Kept separate from LanguageEnglish, and the two are not kept in step; either may be null
        /// independently.
        /// </summary>
        private String _languageOthers;

        public String LanguageOthers
        {
            get { return _languageOthers; }
            set { _languageOthers = value; }
        }

        private String _bookTitle;

        public String BookTitle
        {
            get { return _bookTitle; }
            set { _bookTitle = value; }
        }

        private String _bookNarration;

        public String BookNarration
        {
            get { return _bookNarration; }
            set { _bookNarration = value; }
        }

        /// <summary>
        /// Set by callers only; nothing here derives it from the language fields.
        /// </summary>
        private Boolean _directionRTL;
        public Boolean DirectionRTL
        {
            get { return _directionRTL; }
            set { _directionRTL = value; }
        }

        private String _contribution;

        public String Contribution
        {
            get { return _contribution; }
            set { _contribution = value; }
        }

        /// <summary>
        /// A plain flag with no link to any other field of this class.
        /// </summary>
        private Boolean _original;
        public Boolean Original
        {
            get { return _original; }
            set { _original = value; }
        }
        
    }
}
