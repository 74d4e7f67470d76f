using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Data.OleDb;
using System.Reflection;
using System.Diagnostics;

using System.Linq;

using norbeNo.Classes;
using Microsoft.Office.Interop.Word;




namespace norbeNo
{
    public partial class frmInsertText : Form
    {
        private string strQry;

        public frmInsertText()
        {
            InitializeComponent();
        }

        private void frmInsertText_Load(object sender, EventArgs e)
        {
            DataBase db = new DataBase();

            lvChapters.View = View.Details;
            lvChapters.LabelEdit = false;
            lvChapters.AllowColumnReorder = true;
            lvChapters.FullRowSelect = true;
            lvChapters.GridLines = true;

            lvChapters.Columns.Add("Name", 300, HorizontalAlignment.Left);
            lvChapters.Columns.Add("Id", 0, HorizontalAlignment.Left);

            lvTranslation.View = View.Details;
            lvTranslation.LabelEdit = false;
            lvTranslation.AllowColumnReorder = true;
            lvTranslation.FullRowSelect = true;
            lvTranslation.GridLines = true;

            lvTranslation.Columns.Add("Language", 150, HorizontalAlignment.Left);
            lvTranslation.Columns.Add("Contribution", 300, HorizontalAlignment.Left);
            lvTranslation.Columns.Add("Id", 0, HorizontalAlignment.Left);
            
            

            OleDbDataReader reader;

            // Each list is loaded only while it is empty, so the static Cache is read once per
            // process and later openings of the form reuse it. A failed load leaves a partial list
            // that is never reloaded.
            if (Cache.LstLanguages.Count == 0)
            {
                strQry = "SELECT Id, titleEnglish, titleOther, directionRTL  FROM languages ORDER BY [titleEnglish];";
                reader = db.GetDataReaders(strQry);
                while (reader.Read())
                {
                    languages l = new languages();
                    l.Id = Convert.ToInt64(reader[0].ToString());
                    l.TitleEnglish = reader[1].ToString();
                    l.TitleOther = reader[2].ToString();
                    l.DirectionRTL = Convert.ToBoolean(reader[3].ToString());
                    Cache.LstLanguages.Add(l);
                }
                reader.Close();
            }

            if (Cache.LstWorkType.Count == 0)
            {
                strQry = "SELECT Id, groupTitle FROM mainGroup ORDER BY groupTitle";
                reader = db.GetDataReaders(strQry);
                while (reader.Read())
                {
                    workType wt = new workType();
                    wt.Id = Convert.ToInt64(reader[0].ToString());
                    wt.GroupTitle = reader[1].ToString();
                    Cache.LstWorkType.Add(wt);
                }
                reader.Close();
            }

            if (Cache.LstBookGroups.Count == 0)
            {
                strQry = "SELECT Id, bookGroupName, mainGroupId  FROM bookGroups ORDER BY [bookGroupName];";
                reader = db.GetDataReaders(strQry);
                while (reader.Read())
                {
                    bookGroups b = new bookGroups();
                    b.Id = Convert.ToInt64(reader[0].ToString());
                    b.BookGroupName = reader[1].ToString();
                    b.MainGroupId = Convert.ToInt64(reader[2].ToString());
                    Cache.LstBookGroups.Add(b);
                }
                reader.Close();
            }

            if (Cache.LstChapterGroup.Count == 0)
            {
                strQry = "SELECT Id,bookGroupId, chapterGroupName, hasText, dataOrdering  FROM chapterGroup  ORDER BY [dataOrdering];";
                reader = db.GetDataReaders(strQry);
                while (reader.Read())
                {
                    chapterGroup c = new chapterGroup();
                    c.Id = Convert.ToInt64(reader[0].ToString());
                    c.BookGroupId = Convert.ToInt64(reader[1].ToString());
                    c.ChapterGroupName = reader[2].ToString();
                    c.HasText = Convert.ToBoolean(reader[3].ToString());
                    c.DataOrdering = Convert.ToInt64(reader[4].ToString());
                    Cache.LstChapterGroup.Add(c);
                }
                reader.Close();
            }

            if (Cache.LstBookNames.Count == 0)
            {
                strQry = "SELECT bookNames.Id, bookNames.bookGroupId, bookNames.languageId, languages.titleEnglish, languages.titleOther, bookNames.bookTitle, bookNames.bookNarration, bookNames.directionRTL, bookNames.contribution, bookNames.original  FROM bookNames INNER JOIN languages ON bookNames.languageId = languages.Id;";
                reader = db.GetDataReaders(strQry);
                while (reader.Read())
                {
                    bookNames b = new bookNames();
                    b.Id = Convert.ToInt64(reader[0].ToString());
                    b.BookGroupId = Convert.ToInt64(reader[1].ToString());
                    b.LanguageId = Convert.ToInt64(reader[2].ToString());

                    b.LanguageEnglish = reader[3].ToString();
                    b.LanguageOthers = reader[4].ToString();
                    b.BookTitle = reader[5].ToString();
                    b.BookNarration = reader[6].ToString();
                    b.DirectionRTL = Convert.ToBoolean(reader[7].ToString());
                    b.Contribution = reader[8].ToString();
                    b.Original = Convert.ToBoolean(reader[9].ToString());

                    Cache.LstBookNames.Add(b);
                }
                reader.Close();
            }

            cboWorkType.DataSource = ConvertToDataTable(Cache.LstWorkType);
            cboWorkType.DisplayMember = "GroupTitle";
            cboWorkType.ValueMember = "Id";
            // Index 1 is the second work type in title order, or the only one when there are
            // fewer. Setting it raises SelectedIndexChanged, which fills the book list before the
            // form is shown; clearing it first raises it for an only work type, already selected.
            cboWorkType.SelectedIndex = -1;
            cboWorkType.SelectedIndex = Math.Min(1, cboWorkType.Items.Count - 1);

            // The data readers above are all closed before the connection is closed.
            db.close();
        }

        private void cboWorkType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboWorkType.Items.Count > 0)
            {
                // SelectedValue is a boxed object holding the Id column value, and
                // Int64.Equals(object) is true only when that box is also an Int64. Id comes from
                // a long property in ConvertToDataTable, so the types match.
                var lstbg = from p in Cache.LstBookGroups.Where(p => p.MainGroupId.Equals(cboWorkType.SelectedValue))
                            select new { Id = p.Id, BookGroupName = p.BookGroupName, MainGroupId = p.MainGroupId };
                cboBooks.DataSource = ConvertToDataTable(lstbg.ToList());
                cboBooks.DisplayMember = "BookGroupName";
                cboBooks.ValueMember = "Id";
            }
        }

        private void fillBookNames()
        {
        }

        /// <summary>
        /// Converts a generic list of class objects into a System.Data.DataTable.
        /// Useful for data access and XML operations
        /// Only [Public], non-static, [Gettable] properties belonging to the class
        /// will be represented as columns in the DataTable
        /// </summary>
        /// <typeparam name="T">Generic object type for the list</typeparam>
        /// <param name="list">Class object List to convert to a DataTable</param>
        /// <returns>System.Data.DataTable filled with Tentity property values as DataRows</returns>
        public static DataTable ConvertToDataTable<T>(IList<T> list) where T : class
        {
            // Columns come from T's value-type and string properties; for anonymous types, built
            // in the combo handlers, these are their read-only members.
            DataTable table = CreateDataTable<T>();

            // Get the type of the custom class in the list.
            Type entityType = typeof(T);

            // Gets the PropertyDescriptor collection for the list type  
            // We use these property descriptors later to get the data values within the list.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(entityType);

            // create a new row in the datatable
            DataRow row;

            // Loop through every custom object in the list
            foreach (T item in list)
            {
                // create a new DataTable row based off the DataTable settings we created above.
                row = table.NewRow();

                // Loop through every property of that custom object
                foreach (PropertyDescriptor prop in properties)
                {
                    // Check to see if that property type is a supported type
                    if (!CanUseType(prop.PropertyType)) continue;

                    // Set the DataRow's value for this column to the value of the current property.
                    // The item is the instance of the custom object we are working with.
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                }

                System.Diagnostics.Debug.WriteLine(@"//===");
                // Add the populated row to the table.
                table.Rows.Add(row);
            }

            return table;
        }

        /// <summary>
        /// Checks to see if the type should be slated for addition to the final class.
        /// Value types and String only.
        /// </summary>
        /// <param name="propertyType">Reflected PropertyInfo</param>
        /// <returns>bool</returns>
        private static bool CanUseType(Type propertyType)
        {
            // Arrays are excluded before the value-type test; a string is the only reference type
            // that is kept.
            if (propertyType.IsArray)
                return false;

            if (!propertyType.IsValueType && propertyType != typeof(string))
                return false;

            return true;
        }

        /// <summary>
        /// Creates the class structure for converting our custom object to a DataTable
        /// </summary>
        /// <typeparam name="T">Generic object type to make a DataTable for</typeparam>
        /// <returns>An 'empty' DataTable structured for the custom object (T)</returns>
        public static DataTable CreateDataTable<T>() where T : class
        {
            // Get the type of the custom class in the list. 
            Type entityType = typeof(T);

            // Create a table the same name as the class
            var table = new DataTable(entityType.Name);

            // Gets the PropertyDescriptor collection for the list type  
            // We use these property descriptors later to get the data values within the list. 
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(entityType);

            Type propType;
            foreach (PropertyDescriptor prop in properties)
            {
                // Get the property type
                propType = prop.PropertyType;

                if (!CanUseType(propType)) continue;

                // Check for a nullable type. Only their underlying type will be supported
                // For example, DateTime? will be out DateTime type
                // Ordering of these if() conditions matters!
                if (propType.IsGenericType && propType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    propType = Nullable.GetUnderlyingType(propType);

                if (propType.IsEnum)
                    propType = Enum.GetUnderlyingType(propType);

                // Create the column of the table based on the class propertyType
                System.Diagnostics.Debug.WriteLine(@"table.Columns.Add(""" + prop.Name + @""", typeof(" + propType.Name + @"));");
                // Column names equal property names, which is what DisplayMember and ValueMember
                // refer to.
                table.Columns.Add(prop.Name, propType);
            }
            return table;
        }

        
        private void cboBooks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboBooks.Items.Count > 0)
            {
                // Same boxed Int64 comparison as for work types; cboBooks' Id column comes from
                // the long Id of bookGroups.
                var lch = from p in  (Cache.LstChapterGroup.Where(p => p.BookGroupId.Equals(cboBooks.SelectedValue)))
                        select new { Id = p.Id, ChapterGroupName = p.ChapterGroupName, DataOrdering = p.DataOrdering }into a
                        orderby a.DataOrdering
                        select a;

                lvChapters.Items.Clear();
                foreach (var chapter in lch)
                {
                    ListViewItem item = new ListViewItem(chapter.ChapterGroupName);
                    // Hidden zero-width column 1 carries the chapterGroup Id used in the
                    // chapterData queries.
                    item.SubItems.Add(chapter.Id.ToString());
                    lvChapters.Items.Add(item);
                }
            }

            if (cboBooks.Items.Count > 0)
            {
                // Only non-original book names are offered as translations; the original text is
                // always inserted from the Original=Yes rows.
                var lstb = from p in
                               (Cache.LstBookNames.Where(p => p.BookGroupId.Equals(cboBooks.SelectedValue) 
                               && p.Original.Equals(false)))
                            select new 
                            { 
                                Id = p.Id, 
                                LanguageEnglish = p.LanguageEnglish,  
                                LanguageOthers = p.LanguageOthers, 
                                BookTitle = p.BookTitle,
                                Contribution =  p.Contribution,
                                DirectionRTL = p.DirectionRTL,
                                BookGroupId = p.BookGroupId
                            } into a
                            orderby a.LanguageEnglish
                            select a;

                lvTranslation.Items.Clear();
                foreach (var translation in lstb)
                {
                    // The list shows the language in English with its own-script title in
                    // brackets, e.g. "Urdu(اردو)".
                    ListViewItem item = new ListViewItem(translation.LanguageEnglish + "(" + translation.LanguageOthers  + ")");
                    item.SubItems.Add(translation.Contribution.ToString());
                    // Hidden zero-width column 2 carries the Id that the insert step reads back.
                    item.SubItems.Add(translation.Id.ToString());
                    lvTranslation.Items.Add(item);
                }
            }
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Word.Application app = Globals.allamaNorbeNo.Application;
            Document doc = app.ActiveDocument;
            DataBase db = new DataBase();

            long id;
            string title, contribution;
            bool directionRTL;
            int size;
            string translationIds = "(";
            

            // ActiveDocument is read above this check, so the Interop call runs first.
            if (doc == null) return;
            if (this.lvChapters.CheckedItems.Count == 0)
            {
                MessageBox.Show("Please select some Chapter/Poem from List", "Talsania's Poetry",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                db.close();
                return;
            }

            if (chkTranslation.Checked)
            {
                for(int t = 0; t < lvTranslation.CheckedItems.Count; t++)
                {
                    // Column 2 of lvTranslation holds the bookNames Id. Converting it to Int64
                    // before appending keeps the IN list numeric, so only digits reach the query
                    // text.
                    translationIds = translationIds + Convert.ToInt64(this.lvTranslation.CheckedItems[t].SubItems[2].Text) + ",";
                }
                // Strips the trailing comma, e.g. "(4,9," becomes "(4,9". With nothing checked the
                // string is just "(" and gets the 0 of no book, as when translations are off.
                if (translationIds.Length > 1)
                    translationIds = translationIds.Substring(0, translationIds.Length - 1);
                else
                    translationIds += "0";
                translationIds += ")";
            }
            else
            {
                translationIds = "(0)";
            }

            long bookNameId;
            
            // For each checked chapter, the original rows are typed first, and each one is
            // followed by its chosen translations in language-name order of the database result.
            for (int selectedChapter = 0; selectedChapter < this.lvChapters.CheckedItems.Count; selectedChapter++)
            {
                //TITLE, BODY
                strQry = @"SELECT Id, titleChapter,len(txtData) AS lenTxtData1, txtData, contribution, directionRTL,bookNameId FROM chapterData WHERE Original=Yes AND chapterGroupId=" + Convert.ToInt64(lvChapters.CheckedItems[selectedChapter].SubItems[1].Text);
                OleDbDataReader reader = db.GetDataReaders(strQry);
                while (reader.Read())
                {
                    id = Convert.ToInt64(reader["Id"].ToString());
                    title = reader["titleChapter"].ToString();
                    size = Convert.ToInt32(reader["lenTxtData1"].ToString());
                    char[] sectionTyped1 = new char[size];
                    // The buffer is sized from len(txtData) returned by the same query, so the
                    // whole memo field is read in one call; a null txtData makes len() null and
                    // the Convert above throws.
                    reader.GetChars(3, 0, sectionTyped1, 0, size);
                    contribution = reader["contribution"].ToString();
                    directionRTL = Convert.ToBoolean(reader["directionRTL"].ToString());
                    bookNameId = Convert.ToInt64(reader["bookNameId"].ToString());

                    // Every block starts on a new paragraph so that the RtlPara or LtrPara below
                    // applies only to the new text and not to whatever the cursor was in.
                    app.Selection.TypeParagraph();
                    string txtBody = new string(sectionTyped1);
                    // Lookup by bookNameId; if no cached book matches, bookName is null and the
                    // reference line throws.
                    bookNames bookName = Cache.LstBookNames.ToList().Find(x => x.Id.Equals(bookNameId));

                    if (directionRTL)
                    {
                        // Right-to-left paragraphs are right-aligned, and their reference is
                        // left-aligned on a new paragraph; left-to-right text mirrors this.
                        app.Selection.RtlPara();
                        app.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                        app.Selection.TypeText(txtBody);

                        if (chkReferences.Checked)
                        {
                            app.Selection.TypeParagraph();
                            app.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                            // Label the chapter title.
                            app.Selection.TypeText(title + ", ");
                            // Bold and italic are switched on only around the book title and off
                            // again before the contribution, so later typing returns to plain
                            // text.
                            app.Selection.Font.Italic = 1;
                            app.Selection.Font.Bold = 1;
                            app.Selection.TypeText(bookName.BookTitle);
                            app.Selection.Font.Bold = 0;
                            app.Selection.Font.Italic = 0;
                            app.Selection.TypeText(" [" + contribution + "]");
                        }
                    }
                    else
                    {
                        app.Selection.LtrPara();
                        app.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                        app.Selection.TypeText(txtBody);
                        app.Selection.TypeParagraph();

                        if (chkReferences.Checked)
                        {
                            app.Selection.TypeParagraph();
                            app.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                            // Label the chapter title.
                            app.Selection.TypeText(title + ", ");
                            app.Selection.Font.Italic = 1;
                            app.Selection.Font.Bold = 1;
                            app.Selection.TypeText(bookName.BookTitle);
                            app.Selection.Font.Bold = 0;
                            app.Selection.Font.Italic = 0;
                            app.Selection.TypeText(" [" + contribution + "]");
                        }
                        
                    }
                    app.Selection.TypeParagraph();

                    // translationIds is "(0)" when translations are off or none are checked, and
                    // "(id,id)" when some are checked. For example, checked ids 4 and 9 give
                    // "(4,9)".
                    strQry = @"SELECT Id, titleChapter,len(txtData) AS lenTxtData1, txtData, contribution, directionRTL, bookNameId FROM chapterData WHERE Original=No AND chapterGroupId=" + Convert.ToInt64(lvChapters.CheckedItems[selectedChapter].SubItems[1].Text) + " AND bookNameId IN " + translationIds;
                    // reader2 is opened while reader is still open on the same DataBase object, so
                    // the connection must allow two open readers.
                    OleDbDataReader reader2 = db.GetDataReaders(strQry);
                    while (reader2.Read())
                    {
                        id = Convert.ToInt64(reader2["Id"].ToString());
                        title = reader2["titleChapter"].ToString();
                        size = Convert.ToInt32(reader2["lenTxtData1"].ToString());
                        char[] sectionTyped2 = new char[size];
                        reader2.GetChars(3, 0, sectionTyped2, 0, size);
                        contribution = reader2["contribution"].ToString();
                        directionRTL = Convert.ToBoolean(reader2["directionRTL"].ToString());
                        bookNameId = Convert.ToInt64(reader2["bookNameId"].ToString());

                        app.Selection.TypeParagraph();
                        txtBody = new string(sectionTyped2);
                        bookName = Cache.LstBookNames.ToList().Find(x => x.Id.Equals(bookNameId));

                        if (directionRTL)
                        {
                            app.Selection.RtlPara();
                            app.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                            app.Selection.TypeText(txtBody);

                            if (chkReferences.Checked)
                            {
                                app.Selection.TypeParagraph();
                                app.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                                // Label the chapter title.
                                app.Selection.TypeText(title + ", ");
                                app.Selection.Font.Italic = 1;
                                app.Selection.Font.Bold = 1;
                                app.Selection.TypeText(bookName.BookTitle);
                                app.Selection.Font.Bold = 0;
                                app.Selection.Font.Italic = 0;
                                app.Selection.TypeText(" [" + contribution + "]");
                            }
                        }
                        else
                        {
                            app.Selection.LtrPara();
                            app.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
                            app.Selection.TypeText(txtBody);
                            app.Selection.TypeParagraph();

                            if (chkReferences.Checked)
                            {
                                app.Selection.TypeParagraph();
                                app.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphRight;
                                // Label the chapter title.
                                app.Selection.TypeText(title + ", ");
                                app.Selection.Font.Italic = 1;
                                app.Selection.Font.Bold = 1;
                                app.Selection.TypeText(bookName.BookTitle);
                                app.Selection.Font.Bold = 0;
                                app.Selection.Font.Italic = 0;
                                app.Selection.TypeText(" [" + contribution + "]");
                            }
                        }
                        app.Selection.TypeParagraph();
                    }
                    reader2.Close();
                }
                reader.Close();
            }
            db.close();

            MessageBox.Show("Data Inserted to in Document", "Talsania's Work",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }
  
    }
}
