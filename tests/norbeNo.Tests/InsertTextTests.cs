/*
 * Drives the add-in end to end: each test starts it on a fresh in-memory Word Application, runs
 * its command, and acts on the modal Insert Text form from timer ticks, because ShowDialog blocks
 * the test until the form closes. Controls are reached through their private field names by
 * reflection. Afterwards the test checks the captions of the message boxes that appeared and the
 * document's paragraphs, rendered as text, against the sample data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using norbeNo.Classes;
using Xunit;

namespace norbeNo.Tests
{
    /// <summary>
    /// The form's jobs, run through the add-in's start and command as Word runs them.
    /// </summary>
    [Collection("Database")]
    public class InsertTextTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from a blank document
        /// with one empty paragraph.
        /// </summary>
        private Microsoft.Office.Interop.Word.Application _word = new Microsoft.Office.Interop.Word.Application();
        private List<String> _messages = new List<String>();

        /// <summary>
        /// Starts the add-in and runs its command; while its dialog is open, does what a user
        /// would, then closes it. Message boxes are closed as they open, and their captions kept.
        /// </summary>
        private void RunCommand(Action<frmInsertText> use)
        {
            Exception failure = null;
            Boolean used = false;
            // A Windows Forms timer ticks on the thread's message loop, which the modal dialog
            // keeps running, so the tick can find and use the open form on the same thread.
            Timer user = new Timer();
            user.Interval = 50;
            user.Tick += delegate
            {
                frmInsertText form = System.Windows.Forms.Application.OpenForms.OfType<frmInsertText>().FirstOrDefault();
                // Ticks that come before the dialog opens do nothing; the first tick that finds it
                // stops the timer, so use runs only once.
                if (form == null)
                    return;
                user.Stop();
                used = true;
                try
                {
                    use(form);
                }
                catch (Exception e)
                {
                    // The exception is kept instead of thrown, so the form still closes and
                    // ShowDialog returns; it is rethrown once the command is back.
                    failure = e;
                }
                form.Close();
            };
            // A timer does not tick again while its own Tick runs, so message boxes get their own.
            Timer messages = new Timer();
            messages.Interval = 50;
            messages.Tick += delegate
            {
                foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => !(f is frmInsertText)).ToList())
                {
                    _messages.Add(box.Text);
                    box.Close();
                }
            };
            user.Start();
            messages.Start();
            allamaNorbeNo.Startup(_word).InsertText();
            user.Stop();
            messages.Stop();
            // Without this check, a dialog that closed before any tick would pass the test with
            // none of its assertions run.
            Assert.True(used);
            if (failure != null)
                throw new Exception("The form failed", failure);
        }

        private static T Control<T>(frmInsertText form, String name)
        {
            // A wrong field name makes GetField return null, and the GetValue call on it then
            // throws.
            return (T)typeof(frmInsertText).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static String[] Texts(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
        }

        private static String[] Names(ComboBox combo)
        {
            return Enumerable.Range(0, combo.Items.Count).Select(i => combo.GetItemText(combo.Items[i])).ToArray();
        }

        /// <summary>
        /// A paragraph as "alignment direction: text", with the bold and italic runs in ***.
        /// </summary>
        private String[] Document()
        {
            // Substring(16) drops the 16-character prefix wdAlignParagraph, so
            // wdAlignParagraphRight becomes Right; runs that are not both bold and italic appear
            // as plain text.
            return _word.ActiveDocument.Paragraphs.Select(p => p.Format.Alignment.ToString().Substring(16) + (p.Format.RightToLeft ? " RTL: " : " LTR: ")
                + String.Concat(p.Runs.Select(r => r.Font.Bold == 1 && r.Font.Italic == 1 ? "***" + r.Text + "***" : r.Text))).ToArray();
        }

        [Fact]
        public void CommandShowsTheDialogWhoseLoadFillsTheListsAndSelectsTheSecondWorkType()
        {
            RunCommand(form =>
            {
                Assert.True(form.Modal);
                ComboBox workType = Control<ComboBox>(form, "cboWorkType");
                Assert.Equal(new[] { "Letters", "Poetry" }, Names(workType));
                // Index 1 is Poetry, the second work type in list order, which Load selects.
                Assert.Equal(1, workType.SelectedIndex);
                Assert.Equal(new[] { "Evening Songs", "Morning Songs" }, Names(Control<ComboBox>(form, "cboBooks")));
                Assert.Equal(new[] { "The Lamp" }, Texts(Control<ListView>(form, "lvChapters")));
            });
            // Cache is read after the dialog has closed, so the lists it holds outlive the form;
            // the third language is the right-to-left one.
            Assert.Equal(new[] { "English", "Persian", "Urdu" }, Cache.LstLanguages.Select(l => l.TitleEnglish));
            Assert.True(Cache.LstLanguages[2].DirectionRTL);
            Assert.Equal(5, Cache.LstBookNames.Count);
        }

        [Fact]
        public void AnotherWorkTypeListsItsBooks()
        {
            RunCommand(form =>
            {
                // Setting the index alone refills the books and then the chapters, with no click
                // needed.
                Control<ComboBox>(form, "cboWorkType").SelectedIndex = 0;
                Assert.Equal(new[] { "Letters to a Friend" }, Names(Control<ComboBox>(form, "cboBooks")));
                Assert.Equal(new[] { "First Letter" }, Texts(Control<ListView>(form, "lvChapters")));
            });
        }

        [Fact]
        public void BookListsItsChaptersInOrderAndItsTranslations()
        {
            RunCommand(form =>
            {
                Control<ComboBox>(form, "cboBooks").SelectedIndex = 1;
                // Chapters keep their stored order, not alphabetical order: The River follows The
                // Dawn.
                Assert.Equal(new[] { "The Dawn", "The River", "The Garden" }, Texts(Control<ListView>(form, "lvChapters")));
                Assert.Equal(new[] { "English(English)", "Persian(فارسی)" }, Texts(Control<ListView>(form, "lvTranslation")));
            });
        }

        [Fact]
        public void InsertTypesTheOriginalAndTheCheckedTranslationWithReferences()
        {
            RunCommand(form =>
            {
                Control<ComboBox>(form, "cboBooks").SelectedIndex = 1;
                // Items[1] is The River, the second chapter of Morning Songs.
                Control<ListView>(form, "lvChapters").Items[1].Checked = true;
                Control<ListView>(form, "lvTranslation").Items[0].Checked = true;
                Control<CheckBox>(form, "chkTranslation").Checked = true;
                Control<CheckBox>(form, "chkReferences").Checked = true;
                Control<Button>(form, "btnInsert").PerformClick();
            });
            // A single message box appears, after the insert.
            Assert.Equal(new[] { "Talsania's Work" }, _messages);
            // The starting blank paragraph stays Left LTR; after it come the original, its
            // reference line, the translation and its reference, each block followed by an empty
            // paragraph that inherits alignment and direction from the one before, as the final
            // Right LTR line shows.
            Assert.Equal(new[]
            {
                "Left LTR: ",
                "Right RTL: دریا بہتا ہے",
                "Left RTL: دریا, ***صبح کے گیت*** [Original]",
                "Left RTL: ",
                "Left LTR: The river flows",
                "Left LTR: ",
                "Right LTR: The River, ***Morning Songs*** [Translated by A. Reader]",
                "Right LTR: "
            }, Document());
        }

        [Fact]
        public void InsertWithTranslationTickedAndNoneCheckedTypesTheOriginalOnly()
        {
            RunCommand(form =>
            {
                Control<ListView>(form, "lvChapters").Items[0].Checked = true;
                Control<CheckBox>(form, "chkTranslation").Checked = true;
                Control<Button>(form, "btnInsert").PerformClick();
            });
            Assert.Equal(new[] { "Talsania's Work" }, _messages);
            // Only the original is typed, since no translation is checked, and there is no
            // reference line because chkReferences is left unticked.
            Assert.Equal(new[] { "Left LTR: ", "Right RTL: چراغ جلتا ہے", "Right RTL: " }, Document());
        }

        [Fact]
        public void InsertWithNoChapterCheckedWarnsAndTypesNothing()
        {
            // Insert with no chapter checked shows a different caption and leaves the blank
            // document as it was.
            RunCommand(form => Control<Button>(form, "btnInsert").PerformClick());
            Assert.Equal(new[] { "Talsania's Poetry" }, _messages);
            Assert.Equal(new[] { "Left LTR: " }, Document());
        }
    }
}
