namespace CDGEditor.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using CDGEditor.Properties;
    using Xunit;

    public class FileNamingTests
    {
        private static FileNaming Open(string format, char delimiter)
        {
            Settings.Default.autonameformat = format;
            Settings.Default.fromtextfilecheck = false;
            Settings.Default.namedelimiter = delimiter;
            FileNaming form = new FileNaming();
            // Buttons take PerformClick only on a shown form.
            form.Show();
            return form;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void FieldsAreAppendedInTheOrderTheyAreCheckedAndOkWritesThePattern()
        {
            using (FileNaming form = Open("(Album)-(Track)-(Artist)-(Title)", '-'))
            {
                Find<CheckBox>(form, "album").Checked = false;
                Find<CheckBox>(form, "track").Checked = false;
                Find<CheckBox>(form, "track").Checked = true;
                Assert.Equal("(Artist)-(Title)-(Track)", Find<TextBox>(form, "textBox1").Text);
                Settings.Default.fromtextfilecheck = true;
                Settings.Default.namedelimiter = '_';
                Find<Button>(form, "_OKButton").PerformClick();
                Assert.Equal("(Artist)-(Title)-(Track)", Settings.Default.autonameformat);
                Assert.False(Settings.Default.fromtextfilecheck);
                Assert.Equal('-', Settings.Default.namedelimiter);
            }
        }

        [Fact]
        public void SkipIsAppendedEachTimeAndUnchecksItself()
        {
            using (FileNaming form = Open("(Album)-(Track)", '-'))
            {
                CheckBox skip = Find<CheckBox>(form, "skip");
                skip.Checked = true;
                skip.Checked = true;
                Assert.False(skip.Checked);
                Assert.Equal("(Album)-(Track)-(Skip)-(Skip)", Find<TextBox>(form, "textBox1").Text);
            }
        }

        [Fact]
        public void UnderscoreDelimiterSwapsEveryDashAndIsWrittenAtOnce()
        {
            using (FileNaming form = Open("(Album)-(Track)-(Artist)-(Title)", '-'))
            {
                Find<CheckBox>(form, "delimunder").Checked = true;
                Assert.Equal("(Album)_(Track)_(Artist)_(Title)", Find<TextBox>(form, "textBox1").Text);
                Assert.Equal('_', Settings.Default.namedelimiter);
                Assert.False(Find<CheckBox>(form, "delimdash").Checked);
            }
        }

        [Fact]
        public void CancelPutsBackTheDelimiterTheSavedPatternIsSplitOn()
        {
            using (FileNaming form = Open("(Album)-(Track)", '-'))
            {
                Find<CheckBox>(form, "delimunder").Checked = true;
                Find<Button>(form, "_CancelButton").PerformClick();
                form.Close();
            }
            Assert.Equal('-', Settings.Default.namedelimiter);
            using (FileNaming form = new FileNaming())
            {
                form.Show();
                Find<CheckBox>(form, "album").Checked = false;
                Assert.Equal("(Track)", Find<TextBox>(form, "textBox1").Text);
            }
        }

        [Fact]
        public void EmptyTextIsSavedAsTheDefaultPatternWithTheCurrentDelimiter()
        {
            using (FileNaming form = Open("(Title)", '-'))
            {
                Find<CheckBox>(form, "title").Checked = false;
                Assert.Equal("", Find<TextBox>(form, "textBox1").Text);
            }
            using (FileNaming form = Open("(Album)_(Track)", '_'))
            {
                Find<Button>(form, "button1").PerformClick();
                Assert.Equal("", Find<TextBox>(form, "textBox1").Text);
                Find<Button>(form, "_OKButton").PerformClick();
                Assert.Equal("(Album)_(Track)_(Artist)_(Title)", Settings.Default.autonameformat);
            }
        }
    }
}
