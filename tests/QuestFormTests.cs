using Xunit;

namespace Quest.Tests
{
    /// <summary>
    /// Jobs of the main window, played on the example game.
    /// </summary>
    public class QuestFormTests
    {
        [Fact]
        public void OpenGameShowsTitleRoomListsScoreAndText()
        {
            using (TestForm form = new TestForm())
            {
                form.OpenGame(TestForm.Example);

                Assert.Equal("The Locked Study", form.Text);
                Assert.Equal("Hall", form.TextOf("roomLabel"));
                Assert.Equal("Brass key,Butler,Oil can", form.Names("itemsListBox"));
                Assert.Equal("North door", form.Names("passagesListBox"));
                Assert.Equal("Lamp", form.Names("inventoryListBox"));
                Assert.Equal("Score: 0", form.TextOf("scoreLabel"));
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
                form.OpenGame("missing-game.txt");

                Assert.Equal("Error on line 3: Use ' for paragraph separators.", form.Messages[0]);
                Assert.Contains("missing-game.txt", form.Messages[1]);
                Assert.Equal("Quest", form.Text);
                Assert.Equal("", form.TextOf("roomLabel"));

                form.OpenGame(TestForm.Example);
                form.OpenGame(TestForm.WriteGame("game\nlook\n"));

                Assert.Equal(3, form.Messages.Count);
                Assert.Equal("Error on line 2: look must be in item or in room block.", form.Messages[2]);
                Assert.Equal("The Locked Study", form.Text);
                Assert.Equal("Hall", form.TextOf("roomLabel"));
            }
        }
    }
}
