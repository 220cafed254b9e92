using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DesktopIconsLight.Model;
using DesktopIconsLight.Properties;

namespace DesktopIconsLight
{
    public partial class Form1 : Form
    {
        private DataSchema data = new DataSchema();

        public Form1()
        {
            InitializeComponent();
            this.Icon = Icon.FromHandle(Resources.icon.GetHicon());
            data.setCallback(addItem);
            foreach (Item item in data.getCollection())
                addItem(item);
        }

        private void addItem(Item item)
        {
            iconsImages.Images.Add(item.ID, item.getIcon());
            iconsView.Items.Add(new ListViewItem(item.Label, item.ID) { Tag = item });
        }

        private void searchButton_Click(object sender, EventArgs e)
        {
            data.setSearchPattern(searchBox.Text);
            iconsView.Items.Clear();
            iconsImages.Images.Clear();
            data.start();
        }

        private void iconsView_ItemActivate(object sender, EventArgs e)
        {
            Process.Start(((Item)iconsView.SelectedItems[0].Tag).Path);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
