using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Quest.Tests
{
    /// <summary>
    /// Main window that records its messages instead of showing message boxes.
    /// </summary>
    public class TestForm : QuestForm
    {
        /// <summary>
        /// Path of the example game beside the tests.
        /// </summary>
        public static readonly string Example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "example.txt");

        /// <summary>
        /// Create the window, shown so that its controls take clicks.
        /// </summary>
        public TestForm()
        {
            Show();
        }

        /// <summary>
        /// Messages told to the player.
        /// </summary>
        public List<string> Messages = new List<string>();

        /// <summary>
        /// Record a message.
        /// </summary>
        protected override void ShowMessage(string message)
        {
            Messages.Add(message);
        }

        /// <summary>
        /// Control of the window by name.
        /// </summary>
        public T Get<T>(string name) where T : Control
        {
            return (T)Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Menu item of the window by name.
        /// </summary>
        public ToolStripItem MenuItem(string name)
        {
            foreach (ToolStripMenuItem menu in MainMenuStrip.Items)
            {
                if (menu.DropDownItems.ContainsKey(name))
                {
                    return menu.DropDownItems[name];
                }
            }
            return null;
        }

        /// <summary>
        /// Text of a control by name.
        /// </summary>
        public string TextOf(string name)
        {
            return Get<Control>(name).Text;
        }

        /// <summary>
        /// Shown names in a list box, in order, joined with commas.
        /// </summary>
        public string Names(string listBoxName)
        {
            ListBox listBox = Get<ListBox>(listBoxName);
            List<string> names = new List<string>();
            foreach (object entry in listBox.Items)
            {
                names.Add(listBox.GetItemText(entry));
            }
            return String.Join(",", names.ToArray());
        }

        /// <summary>
        /// Press a button by name.
        /// </summary>
        public void Press(string buttonName)
        {
            Get<Button>(buttonName).PerformClick();
        }

        /// <summary>
        /// Select the entry with the shown name in a list box.
        /// </summary>
        public void Select(string listBoxName, string name)
        {
            ListBox listBox = Get<ListBox>(listBoxName);
            for (int i = 0; i < listBox.Items.Count; i++)
            {
                if (listBox.GetItemText(listBox.Items[i]) == name)
                {
                    listBox.SetSelected(i, true);
                }
            }
        }

        /// <summary>
        /// Open the example game, take the key, light the lamp and go north into the study.
        /// </summary>
        public void PlayToStudy()
        {
            OpenGame(Example);
            Select("itemsListBox", "Brass key");
            Press("takeButton");
            Select("itemsListBox", "Oil can");
            Select("inventoryListBox", "Lamp");
            Press("combineButton");
            Select("passagesListBox", "North door");
            Press("goButton");
        }

        /// <summary>
        /// Write a game source text to a temporary file and return its name.
        /// </summary>
        public static string WriteGame(string text)
        {
            string fileName = Path.GetTempFileName();
            File.WriteAllText(fileName, text);
            return fileName;
        }
    }
}
