using System;
using Microsoft.Office.Interop.Word;

namespace norbeNo
{
    /// <summary>
    /// The add-in. Word starts it with its Application when it loads the add-in, and the add-in's
    /// button in Word runs its one command.
    /// </summary>
    public class allamaNorbeNo
    {
        private Application _application;

        public Application Application
        {
            get { return _application; }
        }

        private allamaNorbeNo(Application application)
        {
            _application = application;
        }

        /// <summary>
        /// Word calls this when it loads the add-in; the add-in is reached through Globals from
        /// then on.
        /// </summary>
        public static allamaNorbeNo Startup(Application application)
        {
            Globals.allamaNorbeNo = new allamaNorbeNo(application);
            return Globals.allamaNorbeNo;
        }

        /// <summary>
        /// The add-in's command: shows "Insert Text" as a dialog.
        /// </summary>
        public void InsertText()
        {
            using (frmInsertText form = new frmInsertText())
            {
                form.ShowDialog();
            }
        }
    }

    /// <summary>
    /// The add-in as its forms reach it.
    /// </summary>
    public static class Globals
    {
        private static allamaNorbeNo _allamaNorbeNo;

        public static allamaNorbeNo allamaNorbeNo
        {
            get { return _allamaNorbeNo; }
            internal set { _allamaNorbeNo = value; }
        }
    }
}
