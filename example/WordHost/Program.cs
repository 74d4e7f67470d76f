using System;
using Microsoft.Office.Interop.Word;
using norbeNo;

namespace WordHost
{
    /// <summary>
    /// The host's part, played without Word: starts the add-in with the stand-in Application, runs
    /// its command as Word's button would, and prints the document once the form is closed.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application word = new Application();
            allamaNorbeNo.Startup(word).InsertText();

            // A line a paragraph: alignment, direction, then the text with bold runs in ** and
            // italic runs in *.
            foreach (Paragraph paragraph in word.ActiveDocument.Paragraphs)
            {
                String line = paragraph.Format.Alignment + (paragraph.Format.RightToLeft ? " RTL: " : " LTR: ");
                foreach (Range run in paragraph.Runs)
                {
                    String marks = (run.Font.Bold == 1 ? "**" : "") + (run.Font.Italic == 1 ? "*" : "");
                    line += marks + run.Text + marks;
                }
                Console.WriteLine(line);
            }
        }
    }
}
