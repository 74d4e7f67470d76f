using System;

namespace norbeNo.Classes
{
    /// <summary>
    /// Row holder for a language: its title in English and in its own script, and its direction.
    /// </summary>
    public class languages
    {
        private Int64 _Id;

        public Int64 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private String _titleEnglish;

        public String TitleEnglish
        {
            get { return _titleEnglish; }
            set { _titleEnglish = value; }
        }

        private String _titleOther;

        public String TitleOther
        {
            get { return _titleOther; }
            set { _titleOther = value; }
        }

        private Boolean _directionRTL;

        public Boolean DirectionRTL
        {
            get { return _directionRTL; }
            set { _directionRTL = value; }
        }
    }
}
