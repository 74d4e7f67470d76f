/*
 * Describes a chapter group inside a book group: its name, whether it has text, and an ordering
 * number. Every property is a plain get/set over its own private field with no validation.
 */
using System;

namespace norbeNo.Classes
{
    public class chapterGroup
    {
        private Int64 _Id;

        public Int64 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        
        /// <summary>
        /// Refers to a book group id; no link to a bookNames instance is kept here.
        /// </summary>
        private Int64 _bookGroupId;

        public Int64 BookGroupId
        {
            get { return _bookGroupId; }
            set { _bookGroupId = value; }
        }

        private String _chapterGroupName;

        public String ChapterGroupName
        {
            get { return _chapterGroupName; }
            set { _chapterGroupName = value; }
        }

        private Boolean _hasText;

        public Boolean HasText
        {
            get { return _hasText; }
            set { _hasText = value; }
        }

        private Int64 _dataOrdering;

        public Int64 DataOrdering
        {
            get { return _dataOrdering; }
            set { _dataOrdering = value; }
        }

        
    }
}
