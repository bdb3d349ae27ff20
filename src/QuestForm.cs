using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Quest
{
    /// <summary>
    /// Main window of the player: opens a game source file and shows the game.
    /// </summary>
    public partial class QuestForm : Form
    {
        /// <summary>
        /// Create the main window with no game open.
        /// </summary>
        public QuestForm()
        {
            InitializeComponent();
            this.gameManager = new GameManager();
        }

        /// <summary>
        /// Open a game source file: show the text of its init blocks, then enter the player's room.
        /// </summary>
        /// <param name="fileName">Name of the game source file.</param>
        public void OpenGame(string fileName)
        {
            Game newGame = ParseGame(fileName);
            if (newGame == null)
            {
                return;
            }
            game = newGame;
            gameFileName = fileName;
            EnterRoom();
            ShowGame();
        }

        /// <summary>
        /// Save the state of the open game to a file; the player is told when it fails.
        /// </summary>
        /// <param name="fileName">Name of the file to save to.</param>
        public void SaveGame(string fileName)
        {
            if (!gameManager.Save(fileName, game))
            {
                ShowMessage("The game was not saved.");
            }
        }

        /// <summary>
        /// Load a saved state into a fresh parse of the open game's source file; the player is told when it fails,
        /// and the current game stays as it was.
        /// </summary>
        /// <param name="fileName">Name of the saved game file.</param>
        public void LoadGame(string fileName)
        {
            Game loadedGame = ParseGame(gameFileName);
            if (loadedGame == null)
            {
                return;
            }
            if (!gameManager.Load(fileName, loadedGame))
            {
                ShowMessage("The saved game could not be loaded.");
                return;
            }
            game = loadedGame;
            game.Output.Clear();
            ShowGame();
        }

        /// <summary>
        /// Tell the player something in a message box.
        /// </summary>
        /// <param name="message">Text to show.</param>
        protected virtual void ShowMessage(string message)
        {
            MessageBox.Show(this, message, Text);
        }

        /// <summary>
        /// Parse a game source file, telling the player when it has an error or cannot be read.
        /// </summary>
        /// <param name="fileName">Name of the game source file.</param>
        /// <returns>The parsed game, or null when it failed.</returns>
        private Game ParseGame(string fileName)
        {
            try
            {
                return gameManager.Parse(new StreamReader(fileName));
            }
            catch (ParseException exception)
            {
                ShowMessage(exception.Message);
            }
            catch (IOException exception)
            {
                ShowMessage(exception.Message);
            }
            catch (UnauthorizedAccessException exception)
            {
                ShowMessage(exception.Message);
            }
            return null;
        }

        /// <summary>
        /// Room that the player is in, or null when the location names no room.
        /// </summary>
        /// <returns>The current room.</returns>
        private Room CurrentRoom()
        {
            Room room = null;
            if (game.Location != null)
            {
                game.RoomMap.TryGetValue(game.Location, out room);
            }
            return room;
        }

        /// <summary>
        /// Player enters the current room: its look block runs, and its text follows what is in the output.
        /// </summary>
        private void EnterRoom()
        {
            Room room = CurrentRoom();
            if (room != null)
            {
                room.Look.Execute();
            }
        }

        /// <summary>
        /// Run the block of a player's action and show its text; when it moved the player, the player enters the new room.
        /// </summary>
        /// <param name="block">Block of the action.</param>
        private void Act(Block block)
        {
            string location = game.Location;
            game.Output.Clear();
            block.Execute();
            if (game.Location != location)
            {
                EnterRoom();
            }
            ShowGame();
            if (game.GameOver)
            {
                ShowMessage("The game is over. Final score: " + game.Score);
            }
        }

        /// <summary>
        /// Items selected in the room and in the inventory.
        /// </summary>
        /// <returns>The selected items.</returns>
        private List<Item> SelectedItems()
        {
            List<Item> items = new List<Item>();
            foreach (Item item in itemsListBox.SelectedItems)
            {
                items.Add(item);
            }
            foreach (Item item in inventoryListBox.SelectedItems)
            {
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// The one item selected in the room or in the inventory; the player is told to select one otherwise.
        /// </summary>
        /// <returns>The selected item, or null.</returns>
        private Item SelectedItem()
        {
            List<Item> items = SelectedItems();
            if (items.Count != 1)
            {
                ShowMessage("Select one item, in the room or in the inventory.");
                return null;
            }
            return items[0];
        }

        /// <summary>
        /// Show the game's title, output, room, items, passages, inventory and score.
        /// </summary>
        private void ShowGame()
        {
            Room room = CurrentRoom();
            List<string> none = new List<string>();
            Text = game.Title;
            outputTextBox.Text = OutputText();
            roomLabel.Text = room == null ? "" : room.Name;
            ShowList(itemsListBox, room == null ? none : room.Items, game.ItemMap);
            ShowList(passagesListBox, room == null ? none : room.Passages, game.PassageMap);
            ShowList(inventoryListBox, game.Inventory, game.ItemMap);
            scoreLabel.Text = "Score: " + game.Score;
            playPanel.Enabled = !game.GameOver;
            saveMenuItem.Enabled = true;
            loadMenuItem.Enabled = true;
            aboutMenuItem.Enabled = true;
        }

        /// <summary>
        /// Text that the game's blocks printed since the output was last cleared, a paragraph each.
        /// </summary>
        /// <returns>The output text.</returns>
        private string OutputText()
        {
            return String.Join(Environment.NewLine + Environment.NewLine, game.Output.ToArray());
        }

        /// <summary>
        /// Fill a list box with the items or passages of the given ids, in order.
        /// </summary>
        /// <param name="listBox">List box to fill.</param>
        /// <param name="ids">Ids of the items or passages.</param>
        /// <param name="map">Map of ids to items or passages.</param>
        private void ShowList<T>(ListBox listBox, List<string> ids, Dictionary<string, T> map) where T : IComparable<T>
        {
            List<T> entries = new List<T>();
            foreach (string id in ids)
            {
                entries.Add(map[id]);
            }
            entries.Sort();
            listBox.Items.Clear();
            foreach (T entry in entries)
            {
                listBox.Items.Add(entry);
            }
        }

        /// <summary>
        /// File > Open game: pick a game source file and open it.
        /// </summary>
        private void openMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenGame(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// Look: run the current room's look block again.
        /// </summary>
        private void lookButton_Click(object sender, EventArgs e)
        {
            Room room = CurrentRoom();
            if (room != null)
            {
                Act(room.Look);
            }
        }

        /// <summary>
        /// Go: run the go block of the selected passage.
        /// </summary>
        private void goButton_Click(object sender, EventArgs e)
        {
            Passage passage = (Passage)passagesListBox.SelectedItem;
            if (passage == null)
            {
                ShowMessage("Select a passage.");
                return;
            }
            Act(passage.Go);
        }

        /// <summary>
        /// Look at: run the look block of the selected item.
        /// </summary>
        private void lookAtButton_Click(object sender, EventArgs e)
        {
            Item item = SelectedItem();
            if (item != null)
            {
                Act(item.Look);
            }
        }

        /// <summary>
        /// Take: run the take block of the selected item.
        /// </summary>
        private void takeButton_Click(object sender, EventArgs e)
        {
            Item item = SelectedItem();
            if (item != null)
            {
                Act(item.Take);
            }
        }

        /// <summary>
        /// Use: run the use block of the selected item.
        /// </summary>
        private void useButton_Click(object sender, EventArgs e)
        {
            Item item = SelectedItem();
            if (item != null)
            {
                Act(item.Use);
            }
        }

        /// <summary>
        /// Talk to: run the talk block of the selected item.
        /// </summary>
        private void talkButton_Click(object sender, EventArgs e)
        {
            Item item = SelectedItem();
            if (item != null)
            {
                Act(item.Talk);
            }
        }

        /// <summary>
        /// Combine: run the block that either of the two selected items holds for the other.
        /// </summary>
        private void combineButton_Click(object sender, EventArgs e)
        {
            List<Item> items = SelectedItems();
            if (items.Count != 2)
            {
                ShowMessage("Select two items to combine, in the room or in the inventory.");
                return;
            }
            Block block = null;
            if (!items[0].Combine.TryGetValue(items[1].Id, out block))
            {
                items[1].Combine.TryGetValue(items[0].Id, out block);
            }
            if (block == null)
            {
                ShowGame();
                outputTextBox.Text = "Nothing happens.";
                return;
            }
            Act(block);
        }

        /// <summary>
        /// File > Save game: pick a file and save the game to it.
        /// </summary>
        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                SaveGame(saveFileDialog.FileName);
            }
        }

        /// <summary>
        /// File > Load game: pick a saved game file and load it.
        /// </summary>
        private void loadMenuItem_Click(object sender, EventArgs e)
        {
            if (loadFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                LoadGame(loadFileDialog.FileName);
            }
        }

        /// <summary>
        /// Help > About: run the game's about block and show its text.
        /// </summary>
        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            game.Output.Clear();
            game.About.Execute();
            ShowMessage(OutputText());
        }

        /// <summary>
        /// File > Exit: close the window.
        /// </summary>
        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private GameManager gameManager;
        private Game game;
        private string gameFileName;
    }
}
