using System;

namespace norbeNo.Classes
{
    /// <summary>
    /// Row holder for a book group. MainGroupId links it to workType.Id by value only.
    /// </summary>
    public class bookGroups
    {
        private Int64 _Id;

        public Int64 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private String _bookGroupName;

        public String BookGroupName
        {
            get { return _bookGroupName; }
            set { _bookGroupName = value; }
        }

        private Int64 _mainGroupId;

        public Int64 MainGroupId
        {
            get { return _mainGroupId; }
            set { _mainGroupId = value; }
        }
    }
}
