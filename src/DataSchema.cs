/*
 * Keeps a list of desktop entries as Item objects held in this instance itself, which is an
 * ArrayList, and stores it in data.xml in the current directory. The constructor reloads the saved
 * list and drops entries whose files are gone. start() rescans the user and common desktops,
 * replaces the contents with the matches and saves again. Each match is passed to the callback
 * from setCallback as soon as it is found.
 */
namespace DesktopIconsLight.Model
{
    using System;
    using System.IO;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Security.AccessControl;
    using System.Linq;
    using System.Windows.Forms;

    class DataSchema: Abstract
    {
        /// <summary>
        /// Deepest level searched: the desktop itself is level 0, so with 1 only its direct
        /// subfolders are searched as well.
        /// </summary>
        private int HOP_INTO = 1;
        private List<Item> items = new List<Item>();
        private string dataFile = "data.xml";
        private string searchString = "*.*";

        public DataSchema()
        {
            this.openFromFile();
        }

        protected new void Dispose(bool disposing)
        {
            this.saveToFile();
        }

        public override bool refresh()
        {
            return false;
        }

        private void doRequest(Item request, Action<Item> _callback)
        {
            _callback(request);
        }

        public bool start()
        {
            return this.loadDesktopFiles();
        }

        public bool setSearchPattern(string searchText)
        {
            if(searchText.Length == 0)
            {
                searchString = "*.*";
                return false;
            }

            searchString = searchText;
            return true;
        }

        private bool loadDesktopFiles()
        {
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string commonDesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
            // The user desktop is scanned before the common one, and the combined result replaces
            // the whole list rather than merging with it.
            items.Clear();
            searchFiles(desktopPath, searchString);
            searchFiles(commonDesktopPath, searchString);
            this.Clear();
            this.AddRange(items);
            this.saveToFile();
            return this.Count > 0;
        }

        Action<Item> callback;
        public void setCallback(Action <Item> _callback)
        {
            callback = _callback;
        }
        private void searchFiles(String path, string pattern= "*.*", int hopInto = 0)
        {
            // Any exception, such as an unreadable folder, silently ends the scan of this folder,
            // its remaining patterns and its subfolders, while items already added are kept.
            try
            {
                // Patterns separated by semicolons, such as "*.lnk;*.url", are enumerated one at a
                // time over the same folder.
                string[] fileTypes = pattern.Split(';');

                if (hopInto <= this.HOP_INTO)
                {
                    foreach (string ft in fileTypes)
                    {
                        IEnumerable<String> fileList = Directory.EnumerateFiles(path, ft);
                        Application.DoEvents();
                        foreach (String m in fileList.ToList())
                        {
                            Application.DoEvents();
                            FileAttributes attrs = File.GetAttributes(m);
                            // A file is skipped only when it is both hidden and system; a file
                            // with just one of these flags is still listed.
                            if ((attrs & (FileAttributes.Hidden | FileAttributes.System)) != (FileAttributes.Hidden | FileAttributes.System)) // suppress system hidden files
                            {
                                Item it = new Item();
                                it.Label = Path.GetFileNameWithoutExtension(m);
                                it.Path = m;
                                items.Add(it);
                                doRequest(it, callback);
                            }
                        }
                    }

                    foreach (string dir in Directory.EnumerateDirectories(path))
                        if (checkPerm(dir, false))
                            searchFiles(dir, pattern, hopInto + 1);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns false only when the attributes value is exactly Hidden with no other flag set;
        /// any other combination returns true.
        /// </summary>
        static public bool checkPerm(string file, bool isFile = true)
        {
            FileSystemInfo info;
            if (isFile)
            {
                info = new FileInfo(file);
            }
            else
            {
                info = new DirectoryInfo(file);
            }

            if (info.Attributes != FileAttributes.Hidden)
                return true;

            return false;

        }

        public bool saveToFile()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ArrayList), new Type[] { typeof(Item) });
            using (MemoryStream stream = new MemoryStream())
            {
                XmlDocument document = new XmlDocument();
                serializer.Serialize(stream, this);
                stream.Position = 0;

                if (File.Exists(this.dataFile))
                    File.Delete(this.dataFile);

                document.Load(stream);
                document.Save(this.dataFile);
                // File.Encrypt throws NotSupportedException where the file system has no
                // encryption support, and the file then stays unencrypted.
                try { File.Encrypt(this.dataFile); } catch (NotSupportedException) { }
            }

            return false;
        }

        private bool openFromFile()
        {
            try
            {
                XmlDocument document = new XmlDocument();

                // The file is decrypted before reading and encrypted again after deserializing, so
                // where supported it stays encrypted between runs.
                try { File.Decrypt(this.dataFile); } catch (NotSupportedException) { }
                document.Load(this.dataFile);

                XmlSerializer serializer = new XmlSerializer(typeof(ArrayList), new Type[] { typeof(Item) });
                ArrayList newItems = (ArrayList)serializer.Deserialize(new StringReader(document.InnerXml));
                try { File.Encrypt(this.dataFile); } catch (NotSupportedException) { }

                this.validateItems(ref newItems);

                this.AddRange(newItems);
            }
            catch (Exception)
            {
                // On any failure, such as a missing or malformed file, the list stays unchanged
                // and an existing file is left decrypted.
                if (File.Exists(this.dataFile))
                    try { File.Decrypt(this.dataFile); } catch (NotSupportedException) { }
            }

            return Count > 1;
        }

        /// <summary>
        /// Removes every element that is not exactly of type Item or whose file no longer exists,
        /// calling refresh through dynamic dispatch, and returns true if anything was removed.
        /// </summary>
        bool validateItems(ref ArrayList items)
        {
            bool change = false;
            bool reValidate = true;
            while (reValidate)
            {
                reValidate = false;
                foreach(dynamic tmp in items)
                {
                    Application.DoEvents();
                    if (tmp.GetType().ToString() != "DesktopIconsLight.Model.Item" || !tmp.refresh())
                    {
                        // Removing during foreach would invalidate the enumerator, so the loop
                        // breaks and restarts from the beginning after each removal; n stale items
                        // take n+1 passes.
                        items.Remove(tmp);
                        change = true;
                        reValidate = true;
                        break;
                    }
                }
            }

            return change;
        }

        private void refreshAll()
        {
            ArrayList collection = this;
            if(this.validateItems(ref collection))
                this.AddRange(collection);
        }

        public ArrayList getCollection()
        {
            // Returns the instance itself, not a copy, so a caller's changes affect this list.
            Application.DoEvents();
            return this;
        }
    }
}
