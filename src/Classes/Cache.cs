using System;
using System.Collections.Generic;
using System.Linq;

namespace norbeNo.Classes
{
    /// <summary>
    /// Process-wide lookup lists that fill once from the database and then stay for the rest of the
    /// session; nothing here clears them.
    /// </summary>
    public static class Cache
    {
        

        // --- List of Work Type's not editable from specific part of application
        private static IList<workType> _lstWorkType = new List<workType>();
        /// <summary>
        /// The setter swaps the whole list. The form only checks Count and adds to the list, so
        /// putting an empty list here would make the next form load query the table again.
        /// </summary>
        public static IList<workType> LstWorkType
        {
            get
            {
                return _lstWorkType;
            }
            set
            {
                _lstWorkType = value;
            }
        }

        // --- List of Book Groups not editable from specific part of application
        private static IList<bookGroups> _lstBookGroups = new List<bookGroups>();
        public static IList<bookGroups> LstBookGroups
        {
            get
            {
                return _lstBookGroups;
            }
            set
            {
                _lstBookGroups = value;
            }
        }

        // --- List of Book Names not editable from specific part of application
        private static IList<bookNames> _lstBookNames = new List<bookNames>();
        public static IList<bookNames> LstBookNames
        {
            get
            {
                return _lstBookNames;
            }
            set
            {
                _lstBookNames = value;
            }
        }

        // --- List of Chapter Group not editable from specific part of application
        private static IList<chapterGroup> _lstChapterGroup = new List<chapterGroup>();
        public static IList<chapterGroup> LstChapterGroup
        {
            get
            {
                return _lstChapterGroup;
            }
            set
            {
                _lstChapterGroup = value;
            }
        }

        // --- List of Languages not editable from specific part of application
        private static IList<languages> _lstLanguages = new List<languages>();
        public static IList<languages> LstLanguages
        {
            get
            {
                return _lstLanguages;
            }
            set
            {
                _lstLanguages = value;
            }
        }
    }
}
