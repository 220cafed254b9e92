using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DesktopIconsLight.Model;
using Xunit;

namespace DesktopIconsLight.Tests
{
    // One class, so that no two tests change the desktop and working folders at once.
    public class DesktopTests : IDisposable
    {
        readonly string desktop = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string work = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string oldWork = Environment.CurrentDirectory;

        public DesktopTests()
        {
            Directory.CreateDirectory(desktop);
            Directory.CreateDirectory(work);
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
            Environment.CurrentDirectory = work;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldWork;
            Directory.Delete(desktop, true);
            Directory.Delete(work, true);
        }

        string put(string name)
        {
            string path = Path.Combine(desktop, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "x");
            return path;
        }

        static string labels(IEnumerable items)
        {
            return string.Join(",", items.Cast<Item>().Select(i => i.Label).OrderBy(l => l));
        }

        int found;

        // Joined as Form1 joins it: the scan hands each file to the callback.
        DataSchema scan(string pattern)
        {
            DataSchema data = new DataSchema();
            data.setCallback(item => found++);
            data.setSearchPattern(pattern);
            Assert.True(data.start());
            return data;
        }

        [Fact]
        public void SearchButtonShowsTheMatchingFilesAndAllForAnEmptyBox()
        {
            put("a.txt");
            put("b.sh");
            using (Form1 form = new Form1())
            {
                form.Show();
                TextBox box = (TextBox)form.Controls.Find("searchBox", true)[0];
                Button button = (Button)form.Controls.Find("searchButton", true)[0];
                ListView view = (ListView)form.Controls.Find("iconsView", true)[0];

                box.Text = "*.txt";
                button.PerformClick();
                Assert.Equal("a", string.Join(",", view.Items.Cast<ListViewItem>().Select(i => i.Text)));

                box.Text = "";
                button.PerformClick();
                Assert.Equal("a,b", string.Join(",", view.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(l => l)));
            }
        }

        [Fact]
        public void SavedListLoadsWithoutDeletedFiles()
        {
            put("a.txt");
            string gone = put("b.txt");
            scan("*.txt");
            Assert.True(File.Exists("data.xml"));

            File.Delete(gone);
            Assert.Equal("a", labels(new DataSchema().getCollection()));
        }

        [Fact]
        public void ScanListsEachFileOnceAndReplacesTheList()
        {
            put("a.txt");
            put("b.sh");
            DataSchema data = scan("*.txt;*.sh");
            found = 0;

            Assert.True(data.start());
            Assert.Equal(2, found);
            Assert.Equal("a,b", labels(data.getCollection()));
        }

        [Fact]
        public void ScanLooksOneFolderDeep()
        {
            put("top.txt");
            put(Path.Combine("one", "inner.txt"));
            put(Path.Combine("one", "two", "deep.txt"));
            Assert.Equal("inner,top", labels(scan("*.txt").getCollection()));
        }
    }
}
