/*
 * Checks how GameManager parses game source text and how the parsed game behaves when its blocks
 * run. Each test builds a game from an in-memory string through Parse, so no file is read. Error
 * tests compare the exact ParseException message, which carries the source line counted from 1.
 * Behaviour tests run blocks such as Use, Take or About directly, then inspect Output,
 * VariableMap, Score, GameOver and the id lists of rooms and inventory.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace Quest.Tests
{
    /// <summary>
    /// Rules of the game language as GameManager reads them.
    /// </summary>
    public class GameManagerTests
    {
        /// <summary>
        /// Parse a game source text.
        /// </summary>
        public static Game Parse(string text)
        {
            // Encodes the text as UTF-8 into a MemoryStream so the StreamReader reads it as it
            // would a file, splitting lines on \n.
            return new GameManager().Parse(new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(text))));
        }

        [Theory]
        [InlineData("game\nlook\n", "Error on line 2: look must be in item or in room block.")]
        [InlineData("game\nroom hall\nabout\n", "Error on line 3: about must be in game block.")]
        [InlineData("game\nroom hall\ntake\n", "Error on line 3: take must be in item block.")]
        [InlineData("game\nitem key\ngo\n", "Error on line 3: go must be in passage block.")]
        [InlineData("game\nroom hall\ncombine key\n", "Error on line 3: combine used outside of item block.")]
        [InlineData("game\nroom hall\ntitle Hall\n", "Error on line 3: title can only exist within a game block.")]
        [InlineData("game\nname Game\n", "Error on line 2: name cannot be used in game block.")]
        [InlineData("game\ninit\nand door 1\n", "Error on line 3: and must follow if.")]
        [InlineData("game\nif door 1\n", "Error on line 2: This command cannot be used outside of keyword block.")]
        [InlineData("game\nroom hall\nname Hall\nmove key hall\n", "Error on line 4: Command outside of block.")]
        [InlineData("game\nwalk north\n", "Error on line 2: Unknown keyword: walk")]
        public void KeywordInWrongBlockIsAnError(string text, string message)
        {
            Assert.Equal(message, Assert.Throws<ParseException>(delegate { Parse(text); }).Message);
        }

        /// <summary>
        /// Here the keyword is allowed but its arguments are not: too few parameters, a word where
        /// an integer is needed, or a three-word if whose first word is not "not".
        /// </summary>
        [Theory]
        [InlineData("game\nroom\n", "Error on line 2: room [room ID]")]
        [InlineData("game\ninit\nmove key\n", "Error on line 3: move [item] [destination]")]
        [InlineData("game\ninit\ngoto hall study\n", "Error on line 3: goto [destination]")]
        [InlineData("game\ninit\nif owns\n", "Error on line 3: Invalid number of parameters.")]
        [InlineData("game\ninit\nif door is 1\n", "Error on line 3: First parameter must be 'not' for 3 parameter version.")]
        [InlineData("game\ninit\nset door\n", "Error on line 3: Expected variable and value.")]
        [InlineData("game\ninit\nset door open\n", "Error on line 3: Failed to parse integer value.")]
        [InlineData("game\ninit\nif not door open\n", "Error on line 3: Failed to parse integer value.")]
        [InlineData("game\ninit\npoints many\n", "Error on line 3: Failed to parse score increase.")]
        public void WrongArgumentsAreAnError(string text, string message)
        {
            Assert.Equal(message, Assert.Throws<ParseException>(delegate { Parse(text); }).Message);
        }

        [Fact]
        public void TextLinesMakeParagraphsAndLines()
        {
            // A " line opens a paragraph, ' lines continue it, a lone ' breaks the line inside the
            // paragraph, and the next " opens a second paragraph.
            Game game = Parse("game\ninit\n\"First line\n'continued\n'\n'after a break\n\"Second\n");

            // Each piece of text ends with a space, and the init text is already in Output right
            // after Parse.
            Assert.Equal(new string[] { "First line continued " + Environment.NewLine + "after a break ", "Second " }, game.Output.ToArray());
            // A ' line with no open paragraph is rejected, as is an empty " line.
            Assert.Equal("Error on line 2: String must start with \".", Assert.Throws<ParseException>(delegate { Parse("game\n'Hello\n"); }).Message);
            Assert.Equal("Error on line 3: Use ' for paragraph separators.", Assert.Throws<ParseException>(delegate { Parse("game\n\"Hello\n\"\n"); }).Message);
            Assert.Equal("Error on line 3: Command outside of block.", Assert.Throws<ParseException>(delegate { Parse("game\n\"Hello\nroom hall\n"); }).Message);
        }
    
        [Fact]
        public void ConditionsSeeTheStateFromBeforeTheBlock()
        {
            // The key starts in the inventory, so the first Use matches "owns key and not door 1"
            // (door is still unset) and sets door to 1.
            Game game = Parse("game\ninit\nmove key inventory\nitem key\nuse\nif owns key\nand not door 1\n\"open\nset door 1\nif door 1\n\"close\nset door 0\nif not owns key\n\"none\n");
            Item key = game.ItemMap["key"];

            key.Use.Execute();
            // Only "open " appears even though door is now 1, because the conditions are checked
            // against the state from before the block ran.
            Assert.Equal(new string[] { "open " }, game.Output.ToArray());
            Assert.Equal(1, game.VariableMap["door"]);

            // Output is cleared between runs so each assertion sees only that run's text.
            game.Output.Clear();
            key.Use.Execute();
            Assert.Equal(new string[] { "close " }, game.Output.ToArray());
            Assert.Equal(0, game.VariableMap["door"]);

            game.Output.Clear();
            // Running a Move directly takes the key out of the inventory, so only the "not owns
            // key" branch prints.
            new Move("key", "hidden", game).Run();
            key.Use.Execute();
            Assert.Equal(new string[] { "none " }, game.Output.ToArray());
        }

        [Fact]
        public void MoveKeepsRoomListsAndInventoryInStep()
        {
            // The init block puts the key and the door in the hall; take moves the key to the
            // inventory, and use moves both to the study.
            Game game = Parse("game\ninit\nmove key hall\nmove door hall\nroom hall\nroom study\nitem key\ntake\nmove key inventory\nuse\nmove key study\nmove door study\npassage door\n");
            Room hall = game.RoomMap["hall"];
            Room study = game.RoomMap["study"];
            Assert.Equal(new string[] { "key" }, hall.Items.ToArray());
            Assert.Equal(new string[] { "door" }, hall.Passages.ToArray());

            game.ItemMap["key"].Take.Execute();
            Assert.Empty(hall.Items);
            Assert.Equal(new string[] { "key" }, game.Inventory.ToArray());

            // One move updates the old list, the new list and the Location field together, for
            // items and passages alike.
            game.ItemMap["key"].Use.Execute();
            Assert.Empty(game.Inventory);
            Assert.Equal(new string[] { "key" }, study.Items.ToArray());
            Assert.Equal("study", game.ItemMap["key"].Location);
            Assert.Empty(hall.Passages);
            Assert.Equal(new string[] { "door" }, study.Passages.ToArray());
            Assert.Equal("study", game.PassageMap["door"].Location);
        }

        [Fact]
        public void PointsAddToTheScoreAndHaltEndsTheGame()
        {
            // points 5 in init is applied during parsing; about adds -2 and halts, so the score
            // goes 5 + -2 = 3.
            Game game = Parse("game\ninit\npoints 5\nabout\npoints -2\nhalt\n");
            Assert.Equal(5, game.Score);
            Assert.False(game.GameOver);

            game.About.Execute();
            Assert.Equal(3, game.Score);
            Assert.True(game.GameOver);
        }
    }
}
