/*
 * A plain pair of an id and a group title, each exposed through an unchecked get/set property.
 */
using System;

namespace norbeNo.Classes
{
    public class workType
    {
        private Int64 _Id;

        public Int64 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private String _groupTitle;

        public String GroupTitle
        {
            get { return _groupTitle; }
            set { _groupTitle = value; }
        }
    }
}
