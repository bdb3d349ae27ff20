/*
 * Drives the Quest main window through the example game, with a fresh TestForm in each test that
 * its using block disposes. A test opens a game with OpenGame, picks list entries by their shown
 * names with Select, and clicks buttons or menu items. It then compares the window title, the
 * label texts, the list contents joined by commas and the output box. TestForm records each
 * ShowMessage call in Messages instead of showing a box, so a test can check which messages came
 * and also that none came. The assembly attribute beside TestForm turns off parallel test runs, so
 * the tests run one at a time.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Quest.Tests
{
    /// <summary>
    /// What the main window does, played on the example game.
    /// </summary>
    public class QuestFormTests
    {
        [Fact]
        public void OpenGameShowsTitleRoomListsScoreAndText()
        {
            using (TestForm form = new TestForm())
            {
                // Before any game is open the play panel is disabled, and opening a game is what
                // enables it.
                Assert.False(form.Get<Control>("playPanel").Enabled);
                form.OpenGame(TestForm.Example);

                Assert.True(form.Get<Control>("playPanel").Enabled);
                Assert.Equal("The Locked Study", form.Text);
                Assert.Equal("Hall", form.TextOf("roomLabel"));
                Assert.Equal("Brass key,Butler,Oil can", form.Names("itemsListBox"));
                Assert.Equal("North door", form.Names("passagesListBox"));
                Assert.Equal("Lamp", form.Names("inventoryListBox"));
                Assert.Equal("Score: 0", form.TextOf("scoreLabel"));
                // The opening text joins the intro with the room's look, and each piece the game
                // prints ends in a space, so the text ends with a trailing space.
                string output = form.TextOf("outputTextBox");
                Assert.StartsWith("You stand in the hall", output);
                Assert.Contains("A dusty hall.", output);
                Assert.EndsWith("A brass key glints on the floor. ", output);
                Assert.Empty(form.Messages);
            }
        }

        [Fact]
        public void OpenGameWithErrorIsReportedAndLeavesGameAsItWas()
        {
            using (TestForm form = new TestForm())
            {
                form.OpenGame(TestForm.WriteGame("game\n\"Hello\n\"\n"));
                // A file that cannot be read is also reported through ShowMessage, and the message
                // names the path.
                form.OpenGame("missing-game.txt");

                Assert.Equal("Error on line 3: Use ' for paragraph separators.", form.Messages[0]);
                Assert.Contains("missing-game.txt", form.Messages[1]);
                Assert.Equal("Quest", form.Text);
                Assert.Equal("", form.TextOf("roomLabel"));

                form.OpenGame(TestForm.Example);
                // A failed open after a good one leaves the game already open in place, so the
                // title and the room still come from the example game.
                form.OpenGame(TestForm.WriteGame("game\nlook\n"));

                Assert.Equal(3, form.Messages.Count);
                Assert.Equal("Error on line 2: look must be in item or in room block.", form.Messages[2]);
                Assert.Equal("The Locked Study", form.Text);
                Assert.Equal("Hall", form.TextOf("roomLabel"));
            }
        }
    
        [Fact]
        public void LookRunsTheRoomLookAgain()
        {
            using (TestForm form = new TestForm())
            {
                form.OpenGame(TestForm.Example);
                form.Press("lookButton");

                // Each action replaces the output box instead of appending to it, so the text now
                // starts with the room's look rather than the opening text.
                Assert.StartsWith("A dusty hall.", form.TextOf("outputTextBox"));
            }
        }

        [Fact]
        public void GoRunsThePassageAndEntersTheNewRoom()
        {
            using (TestForm form = new TestForm())
            {
                form.OpenGame(TestForm.Example);
                form.Select("passagesListBox", "North door");
                form.Press("goButton");

                // Without the key the passage only prints its refusal and the room stays the hall.
                Assert.Equal("The door is locked. ", form.TextOf("outputTextBox"));
                Assert.Equal("Hall", form.TextOf("roomLabel"));

                form.Select("itemsListBox", "Brass key");
                form.Press("takeButton");
                form.Select("passagesListBox", "North door");
                form.Press("goButton");

                Assert.Equal("Study", form.TextOf("roomLabel"));
                // The new room's look is printed after the passage's own text, and the lists are
                // filled again for the new room.
                Assert.StartsWith("You unlock the door and step through.", form.TextOf("outputTextBox"));
                Assert.EndsWith("A dark study lined with books. ", form.TextOf("outputTextBox"));
                Assert.Equal("Letter", form.Names("itemsListBox"));
                Assert.Equal("South door", form.Names("passagesListBox"));
            }
        }

        [Fact]
        public void LookAtRunsTheLookOfAnItemInTheRoomOrInventory()
        {
            using (TestForm form = new TestForm())
            {
                form.OpenGame(TestForm.Example);
                form.Select("itemsListBox", "Butler");
                form.Press("lookAtButton");

                Assert.Equal("An old butler, half asleep. ", form.TextOf("outputTextBox"));

                // Look at works on a selected entry in either list, here the inventory.
                form.Select("inventoryListBox", "Lamp");
                form.Press("lookAtButton");

                Assert.Equal("An old oil lamp. ", form.TextOf("outputTextBox"));
            }
        }

        [Fact]
        public void TakeMovesTheItemAndScores()
        {
            using (TestForm form = new TestForm())
            {
                form.OpenGame(TestForm.Example);
                form.Select("itemsListBox", "Brass key");
                form.Press("takeButton");

                // The item moves from the room list to the inventory, and taking the key raises
                // the score from 0 to 5.
                Assert.Equal("You pick up the key. ", form.TextOf("outputTextBox"));
                Assert.Equal("Butler,Oil can", form.Names("itemsListBox"));
                Assert.Equal("Brass key,Lamp", form.Names("inventoryListBox"));
                Assert.Equal("Score: 5", form.TextOf("scoreLabel"));
            }
        }

        [Fact]
        public void UseRunsTheUseOfTheItem()
        {
            using (TestForm form = new TestForm())
            {
                form.OpenGame(TestForm.Example);
                form.Select("inventoryListBox", "Lamp");
                form.Press("useButton");

                Assert.Equal("The lamp is empty. ", form.TextOf("outputTextBox"));
            }
        }

        [Fact]
        public void TalkToRunsTheTalkOfTheItem()
        {
            using (TestForm form = new TestForm())
            {
                form.OpenGame(TestForm.Example);
                form.Select("itemsListBox", "Butler");
                form.Press("talkButton");
                form.Select("itemsListBox", "Butler");
                // Talking twice still leaves the score at 5, and the box holds only the text of
                // the last talk.
                form.Press("talkButton");

                Assert.Equal("The butler yawns: the key opens the north door. ", form.TextOf("outputTextBox"));
                Assert.Equal("Score: 5", form.TextOf("scoreLabel"));
            }
        }

        [Fact]
        public void CombineRunsTheBlockThatEitherItemHolds()
        {
            using (TestForm form = new TestForm())
            {
                form.OpenGame(TestForm.Example);
                form.Select("itemsListBox", "Butler");
                form.Select("inventoryListBox", "Lamp");
                // Neither item holds a block for this pair, so the fixed reply is shown, and
                // unlike block text it has no trailing space.
                form.Press("combineButton");

                Assert.Equal("Nothing happens.", form.TextOf("outputTextBox"));

                form.Select("itemsListBox", "Oil can");
                form.Press("takeButton");
                // Both picks are in the inventory list, which must allow more than one selection
                // for the combine to see two items.
                form.Select("inventoryListBox", "Lamp");
                form.Select("inventoryListBox", "Oil can");
                form.Press("combineButton");

                Assert.Equal("You fill the lamp with oil and light it. ", form.TextOf("outputTextBox"));
                // The combine block uses up the oil can, so only the lamp is left, and the score
                // is 10.
                Assert.Equal("Lamp", form.Names("inventoryListBox"));
                Assert.Equal("Score: 10", form.TextOf("scoreLabel"));
            }
        }

        [Fact]
        public void ActionWithoutSelectionTellsWhatToSelectAndChangesNothing()
        {
            using (TestForm form = new TestForm())
            {
                form.OpenGame(TestForm.Example);
                string output = form.TextOf("outputTextBox");
                // Each action without the selection it needs only adds a message, and the output
                // and lists stay as they were.
                form.Press("takeButton");
                form.Press("goButton");
                form.Select("itemsListBox", "Oil can");
                // One selected item is not enough for combine, which needs two.
                form.Press("combineButton");

                Assert.Equal(new string[] { "Select one item, in the room or in the inventory.", "Select a passage.", "Select two items to combine, in the room or in the inventory." }, form.Messages.ToArray());
                Assert.Equal(output, form.TextOf("outputTextBox"));
                Assert.Equal("Brass key,Butler,Oil can", form.Names("itemsListBox"));
            }
        }

        [Fact]
        public void HaltEndsTheGameWithTheFinalScore()
        {
            using (TestForm form = new TestForm())
            {
                form.PlayToStudy();
                form.Select("itemsListBox", "Letter");
                // Taking the letter ends the game, reports the final score of 30 and disables the
                // play panel again.
                form.Press("takeButton");

                Assert.Equal("The game is over. Final score: 30", form.Messages[0]);
                Assert.False(form.Get<Control>("playPanel").Enabled);
            }
        }
    
        [Fact]
        public void LoadRestoresTheSavedGame()
        {
            using (TestForm form = new TestForm())
            {
                // GetTempFileName creates an empty file, which the save then overwrites.
                string saved = Path.GetTempFileName();
                form.PlayToStudy();
                form.SaveGame(saved);
                form.Select("passagesListBox", "South door");
                // The game moves back to the hall after the save, so the load below has something
                // to undo.
                form.Press("goButton");

                form.LoadGame(saved);

                Assert.Empty(form.Messages);
                Assert.Equal("The Locked Study", form.Text);
                Assert.Equal("Study", form.TextOf("roomLabel"));
                Assert.Equal("Letter", form.Names("itemsListBox"));
                Assert.Equal("South door", form.Names("passagesListBox"));
                Assert.Equal("Brass key,Lamp", form.Names("inventoryListBox"));
                // The restored score of 15 is the one PlayToStudy had reached when the game was
                // saved.
                Assert.Equal("Score: 15", form.TextOf("scoreLabel"));
                form.Press("lookButton");
                // This look text shows that the lit lamp came back with the load.
                Assert.EndsWith("Your lamp lights up a letter on the desk. ", form.TextOf("outputTextBox"));
                form.Select("passagesListBox", "South door");
                form.Press("goButton");
                // The hall no longer holds the key or the oil can, since the saved state had both
                // taken.
                Assert.Equal("Butler", form.Names("itemsListBox"));
                Assert.Equal("North door", form.Names("passagesListBox"));

                // The temporary path is a file, not a folder, so a path under it cannot be
                // written, and the save reports that it failed.
                form.SaveGame(Path.Combine(saved, "game.sav"));
                Assert.Equal(new string[] { "The game was not saved." }, form.Messages.ToArray());
            }
        }

        [Fact]
        public void DamagedOrShortSaveIsRefusedAndTheGameStays()
        {
            using (TestForm form = new TestForm())
            {
                string saved = Path.GetTempFileName();
                form.OpenGame(TestForm.Example);
                form.Select("itemsListBox", "Brass key");
                form.Press("takeButton");
                form.SaveGame(saved);
                // The lines of a good save are kept, so that a cut-down copy can be written below.
                string[] lines = File.ReadAllLines(saved);

                File.WriteAllText(saved, "not a saved game\n");
                form.LoadGame(saved);
                // A save cut down to its first two lines is refused in the same way as text that
                // is not a save at all.
                File.WriteAllLines(saved, new string[] { lines[0], lines[1] });
                form.LoadGame(saved);

                Assert.Equal(new string[] { "The saved game could not be loaded.", "The saved game could not be loaded." }, form.Messages.ToArray());
                // After the two refused loads, the room, the inventory, the score and even the
                // output box are still those from before the loads.
                Assert.Equal("Hall", form.TextOf("roomLabel"));
                Assert.Equal("Brass key,Lamp", form.Names("inventoryListBox"));
                Assert.Equal("Score: 5", form.TextOf("scoreLabel"));
                Assert.Equal("You pick up the key. ", form.TextOf("outputTextBox"));
            }
        }

        [Fact]
        public void AboutShowsTheAboutTextOnceAGameIsOpen()
        {
            using (TestForm form = new TestForm())
            {
                // About, Save and Load are disabled until a game is open.
                Assert.False(form.MenuItem("aboutMenuItem").Enabled);
                Assert.False(form.MenuItem("saveMenuItem").Enabled);
                Assert.False(form.MenuItem("loadMenuItem").Enabled);
                form.OpenGame(TestForm.Example);
                form.MenuItem("aboutMenuItem").PerformClick();

                // About sends the game's about text through ShowMessage, so it is recorded as a
                // single message.
                Assert.Equal(new string[] { "The Locked Study: a short example game for Quest. Find the letter that waits in the study. " }, form.Messages.ToArray());
                Assert.True(form.MenuItem("saveMenuItem").Enabled);
                Assert.True(form.MenuItem("loadMenuItem").Enabled);
            }
        }
    }
}
