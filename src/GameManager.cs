using System;
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace Quest
{
	/// <summary>
	/// Class to encapsulate logic of saving/loading game state and parsing game source files.
	/// </summary>
    public class GameManager
    {
		/// <summary>
		/// Save game state to file.
		/// </summary>
		/// <param name="fileName">Name of file to save game state to.</param>
		/// <param name="game">Game object.</param>
		/// <returns>Returns true if save successful. Returns false if exceptions thrown.</returns>
        public bool Save(string fileName, Game game)
        {
            StreamWriter streamWriter = null;
            try
            {
                streamWriter = new StreamWriter(fileName);

                // score, game over
                streamWriter.WriteLine(Encode(game.Score.ToString()));
                streamWriter.WriteLine(Encode(game.GameOver.ToString()));
                streamWriter.WriteLine(Encode(game.Location));

                // variables
                foreach (string variable in game.VariableMap.Keys)
                {
                    // Each record is "s name value"; a name containing a space gives four tokens
                    // and Load rejects the file.
                    streamWriter.WriteLine(Encode("s " + variable + " " + game.VariableMap[variable]));
                }

                // items
                foreach (string item in game.ItemMap.Keys)
                {
                    // Items and passages share the "m" tag; Load tells them apart by id through
                    // Move.
                    streamWriter.WriteLine(Encode("m " + item + " " + game.ItemMap[item].Location));
                }

                // passages
                foreach (string passage in game.PassageMap.Keys)
                {
                    streamWriter.WriteLine(Encode("m " + passage + " " + game.PassageMap[passage].Location));
                }
            }
            catch (Exception)
            {
                // Any failure returns false, which can leave a partly written file behind.
                return false;
            }
            finally
            {
                if (streamWriter != null)
                {
                    try 
                    {
                        // Close errors are swallowed so that the result set in the try block
                        // stands.
                        streamWriter.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // Reached only when nothing threw, because the catch returns first.
            return true;
        }

		/// <summary>
		/// Load game state from file.
		/// </summary>
		/// <param name="fileName">Name of file containing game state of game.</param>
		/// <param name="game">Game created after the parsing of a game source file.</param>
		/// <returns>Returns true if game state restored. Returns false if exceptions thrown.</returns>
        public bool Load(string fileName, Game game)
        {
            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(fileName);
                // A file with fewer than three lines passes null to Decode, which throws and makes
                // the load fail.
                game.Score = Convert.ToInt32(Decode(streamReader.ReadLine()));
                game.GameOver = Convert.ToBoolean(Decode(streamReader.ReadLine()));
                game.Location = Decode(streamReader.ReadLine());
                string line = null;
                while ((line = streamReader.ReadLine()) != null)
                {
                    // Blank lines are skipped so a trailing newline does not end the load.
                    line = line.Trim();
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    line = Decode(line);
                    string[] tokens = line.Split(' ');
                    // Exactly three tokens are required; the split is on single spaces only.
                    if (tokens.Length != 3)
                    {
                        // Earlier lines have already been applied, so a failure partway leaves the
                        // game partly restored.
                        return false;
                    }
                    if (tokens[0] == "s")
                    {
                        game.VariableMap[tokens[1]] = Convert.ToInt32(tokens[2]);
                    }
                    else if (tokens[0] == "m")
                    {
                        // Move keeps the room and inventory lists consistent, which setting
                        // Location directly would not.
                        new Move(tokens[1], tokens[2], game).Run();
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (streamReader != null)
                {
                    try
                    {
                        streamReader.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return true;
        }

		/// <summary>
		/// Encode a string so it can be saved and restored into a game save state file.
		/// </summary>
		/// <param name="s">String to encode.</param>
		/// <returns>Returns string in encoded form.</returns>
        private string Encode(string s)
        {
            byte[] bytes = new byte[s.Length];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Each char is inverted within a byte; a char above 255 is truncated by the cast
                // and does not decode back. Example: 'A' (65) becomes 190.
                bytes[i] = (byte)(255 - s[i]);
            }
            return Convert.ToBase64String(bytes);
        }

		/// <summary>
		/// Decode a string from game save state file.
		/// </summary>
		/// <param name="s">String to decode.</param>
		/// <returns>Returns string in decoded form.</returns>
        private string Decode(string s)
        {
            // Throws on text that is not Base64, which Load turns into a false result.
            byte[] bytes = Convert.FromBase64String(s);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
            {
                // Reverses Encode: 255 - 190 = 65 gives back 'A'.
                sb.Append((char)(255 - b));
            }
            return sb.ToString();
        }

		/// <summary>
		/// Create Game object after parsing a game source file.
		/// </summary>
		/// <param name="streamReader">Stream reader reference to game source file.</param>
		/// <returns>Game object/</returns>
        public Game Parse(StreamReader streamReader)
        {
            // Each parse starts with a fresh buffer and no open text, even after a parse that
            // failed; the other state fields are reset at the end of a parse that succeeds.
            tempString = new StringBuilder();
            parsingString = false;
            Dictionary<string, KeywordEvent> keywordMap = new Dictionary<string, KeywordEvent>();
            keywordMap.Add("about", new KeywordEvent(OnAbout));
            keywordMap.Add("init", new KeywordEvent(OnInit));
            keywordMap.Add("game", new KeywordEvent(OnGame));
            keywordMap.Add("go", new KeywordEvent(OnGo));
            keywordMap.Add("halt", new KeywordEvent(OnHalt));
            keywordMap.Add("look", new KeywordEvent(OnLook));
            keywordMap.Add("take", new KeywordEvent(OnTake));
            keywordMap.Add("talk", new KeywordEvent(OnTalk));
            keywordMap.Add("use", new KeywordEvent(OnUse));

            Dictionary<string, TokenEvent> tokenMap = new Dictionary<string, TokenEvent>();
            tokenMap.Add("and", new TokenEvent(OnAnd));
            tokenMap.Add("combine", new TokenEvent(OnCombine));
            tokenMap.Add("goto", new TokenEvent(OnGoto));
            tokenMap.Add("if", new TokenEvent(OnIf));
            tokenMap.Add("item", new TokenEvent(OnItem));
            tokenMap.Add("move", new TokenEvent(OnMove));
            tokenMap.Add("room", new TokenEvent(OnRoom));
            tokenMap.Add("passage", new TokenEvent(OnPassage));
            tokenMap.Add("points", new TokenEvent(OnPoints));
            tokenMap.Add("set", new TokenEvent(OnSet));

            Dictionary<string, TextEvent> textMap = new Dictionary<string, TextEvent>();
            textMap.Add("name", new TextEvent(OnName));
            textMap.Add("title", new TextEvent(OnTitle));
            
            string line = null;

            int lineNumber = 0;

            try
            {
                while ((line = streamReader.ReadLine()) != null)
                {
                    ++lineNumber;
                    string token = null;
                    string value = null;
                    line = line.Trim();
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    // Quote lines are handled before splitting tokens, so text may contain
                    // keywords and spaces freely.
                    if (line.StartsWith("\""))
                    {
                        if (line.Length > 1)
                        {
                            OnDoubleQuote(line.Substring(1), lineNumber);
                        }
                        else
                        {
                            OnDoubleQuote(null, lineNumber);
                        }
                        continue;
                    }
                    if (line.StartsWith("'"))
                    {
                        if (line.Length > 1)
                        {
                            OnSingleQuote(line.Substring(1), lineNumber);
                        }
                        else
                        {
                            OnSingleQuote(null, lineNumber);
                        }
                        continue;
                    }

                    // Any non-text line ends an open paragraph before it is processed, turning the
                    // text into one Print command.
                    if (parsingString)
                    {
                        EndString(lineNumber);
                    }

                    int index = line.IndexOf(' ');
                    // A line without a space, or one starting with a space (ruled out by Trim), is
                    // taken whole as the token.
                    if (index > 0)
                    {
                        token = line.Substring(0, index);
                        value = line.Substring(index+1);
                    }
                    else
                    {
                        token = line;
                    }
                    KeywordEvent keywordEvent = null;
                    // Keywords are looked up first, then token commands, then text commands; a
                    // name in two maps would take the first.
                    keywordMap.TryGetValue(token, out keywordEvent);
                    if (keywordEvent != null)
                    {
                        keywordEvent(lineNumber);
                        continue;
                    }
                    TokenEvent tokenEvent = null;
                    tokenMap.TryGetValue(token, out tokenEvent);
                    if (tokenEvent != null)
                    {
                        string[] tokens = null;
                        if (value == null)
                        {
                            // A command with no arguments gets an empty array so the handlers'
                            // count checks report the error.
                            tokens = new String[0];
                        }
                        else
                        {
                            // Runs of whitespace yield empty tokens, so "move a  b" has three
                            // tokens and is rejected.
                            tokens = value.Split(WHITE_SPACE);
                        }
                        tokenEvent(tokens, lineNumber);
                        continue;
                    }
                    TextEvent textEvent = null;
                    textMap.TryGetValue(token, out textEvent);
                    if (textEvent != null)
                    {
                        textEvent(value, lineNumber);
                        continue;
                    }
                    throw new ParseException(lineNumber, "Unknown keyword: " + token);                    
                }
                // Flushes text left open at the end of the file.
                EndString(lineNumber);
            }
            finally
            {
                // The reader is closed even on a ParseException, and the exception is passed on to
                // the caller.
                streamReader.Close();
            }

            // Game init runs first, then every room, item and passage, so those inits see the
            // state set by the game init. A file without a game line leaves game null and throws
            // here.
            game.Init.Execute();

            foreach (Room room in game.RoomMap.Values)
            {
                room.Init.Execute();
            }
            foreach (Item item in game.ItemMap.Values)
            {
                item.Init.Execute();
            }
            foreach (Passage passage in game.PassageMap.Values)
            {
                passage.Init.Execute();
            }
 
            Game returnGame = game;
            // Clears the parser state so this manager can parse another file later.
            parsingString = false;
            strings = null;
            tempString = null;
            game = null;
            currentGame = null;
            currentRoom = null;
            currentItem = null;
            currentPassage = null;
            keywordBlock = null;
            currentIf = null;
            return returnGame;
        }

		/// <summary>
		/// Create new game object on game keyword.
		/// </summary>
		/// <param name="lineNumber">Line number in game source file of game keyword.</param>
        private void OnGame(int lineNumber)
        {
            // currentGame marks that a game block is open; game stays set for the rest of the
            // file.
            currentGame = game = new Game();
            currentRoom = null;
            currentItem = null;
            currentPassage = null;
            keywordBlock = null;
            currentIf = null;
        }

		/// <summary>
		/// Demarcate block of init commands on init keyword.
		/// </summary>
		/// <param name="lineNumber">Line number of game source file of init keyword.</param>
        private void OnInit(int lineNumber)
        {
            currentIf = null;
            if (currentGame != null)
            {
                // Only the first non-null owner is used, so the owner set by the latest room,
                // item, passage or game line wins.
                keywordBlock = game.Init;
                return;
            }
            if (currentRoom != null)
            {
                keywordBlock = currentRoom.Init;
                return;
            }
            if (currentItem != null)
            {
                keywordBlock = currentItem.Init;
                return;
            }
            if (currentPassage != null)
            {
                keywordBlock = currentPassage.Init;
                return;
            }
            throw new ParseException(lineNumber, "init outside of game, room and item blocks.");
        }
		
		/// <summary>
		/// Demarcate block of go commands on go keyword.
		/// </summary>
		/// <param name="lineNumber">Line number of game source file of go keyword.</param>
        private void OnGo(int lineNumber)
        {
            currentIf = null;
            if (currentPassage == null)
            {
                throw new ParseException(lineNumber, "go must be in passage block.");
            }
            keywordBlock = currentPassage.Go;
        }

		/// <summary>
		/// Add delayed halt command to keyword on halt keyword.
		/// </summary>
		/// <param name="lineNumber">Line number of game source file of halt keyword.</param>
        private void OnHalt(int lineNumber)
        {
            AddToBlock(new Halt(game), lineNumber);
        }

		/// <summary>
		/// Demarcate item combine block on combine keyword.
		/// </summary>
		/// <param name="tokens">Tokens used to describe command.</param>
		/// <param name="lineNumber">Line number in game source file of combine keyword.</param>
        private void OnCombine(string[] tokens, int lineNumber)
        {
            if (tokens.Length != 1)
            {
                throw new ParseException(lineNumber, "combine [with item]");
            }
            if (currentItem == null)
            {
                throw new ParseException(lineNumber, "combine used outside of item block.");
            }

            currentIf = null;
            // Each combine gets its own ActionBlock, and later commands go into it until another
            // keyword.
            keywordBlock = new ActionBlock(game);
            currentItem.Combine[tokens[0]] = keywordBlock;
        }

		/// <summary>
		/// Add delayed move command to keyword on move keyword.
		/// </summary>
		/// <param name="tokens">Tokens describing command.</param>
		/// <param name="lineNumber">Line number of game source file of move command.</param>
        private void OnMove(string[] tokens, int lineNumber)
        {
            if (tokens.Length != 2)
            {
                throw new ParseException(lineNumber, "move [item] [destination]");
            }
            AddToBlock(new Move(tokens[0], tokens[1], game), lineNumber);
        }
		/// <summary>
		/// Add delayed goto command to keyword on goto keyword.
		/// </summary>
		/// <param name="tokens">Tokens describing command.</param>
		/// <param name="lineNumber">Line number of game source file of goto command.</param>
        private void OnGoto(string[] tokens, int lineNumber)
        {
            if (tokens.Length != 1)
            {
                throw new ParseException(lineNumber, "goto [destination]");
            }
            AddToBlock(new Goto(tokens[0], game), lineNumber);
        }

		/// <summary>
		/// Add delayed points command to keyword on points keyword.
		/// </summary>
		/// <param name="tokens">Tokens describing command.</param>
		/// <param name="lineNumber">Line number of game source file of points command.</param>
        private void OnPoints(string[] tokens, int lineNumber)
        {
            if (tokens.Length != 1)
            {
                throw new ParseException(lineNumber, "points [score increase]");
            }
            int pointsIncrease = 0;
            try
            {
                // int.Parse rejects non-numbers and values out of Int32 range; both become a
                // ParseException.
                pointsIncrease = int.Parse(tokens[0]);
            }
            catch (Exception)
            {
                throw new ParseException(lineNumber, "Failed to parse score increase.");
            }
            AddToBlock(new Points(pointsIncrease, game), lineNumber);
        }

		/// <summary>
		/// Create room on room keyword.
		/// </summary>
		/// <param name="tokens">Tokens describing command.</param>
		/// <param name="lineNumber">Line number of game source file of room command.</param>
        private void OnRoom(string[] tokens, int lineNumber)
        {
            if (tokens.Length != 1)
            {
                throw new ParseException(lineNumber, "room [room ID]");
            }
            currentGame = null;
            currentRoom = new Room(game);
            currentItem = null;
            currentPassage = null;
            keywordBlock = null;
            currentIf = null;
            currentRoom.Id = tokens[0];
            // A repeated room id replaces the earlier room in the map.
            game.RoomMap[currentRoom.Id] = currentRoom;
        }
		
		/// <summary>
		/// Create item on item keyword.
		/// </summary>
		/// <param name="tokens">Tokens describing command.</param>
		/// <param name="lineNumber">Line number of game source file of item command.</param>
        private void OnItem(string[] tokens, int lineNumber)
        {
            if (tokens.Length != 1)
            {
                throw new ParseException(lineNumber, "item [item ID]");
            }
            currentGame = null;
            currentRoom = null;
            currentItem = new Item(game);
            currentPassage = null;
            keywordBlock = null;
            currentIf = null;
            currentItem.Id = tokens[0];
            game.ItemMap[currentItem.Id] = currentItem;
        }

		/// <summary>
		/// Create passage on passage keyword.
		/// </summary>
		/// <param name="tokens">Tokens describing command.</param>
		/// <param name="lineNumber">Line number of game source file of passage command.</param>
        private void OnPassage(string[] tokens, int lineNumber)
        {
            if (tokens.Length != 1)
            {
                throw new ParseException(lineNumber, "passage [passage ID]");
            }
            currentGame = null;
            currentRoom = null;
            currentItem = null;
            currentPassage = new Passage(game);
            keywordBlock = null;
            currentIf = null;
            currentPassage.Id = tokens[0];
            game.PassageMap[currentPassage.Id] = currentPassage;
        }

		/// <summary>
		/// Demarcate block of about commands on about keyword.
		/// </summary>
		/// <param name="lineNumber">Line number of game source file of about keyword.</param>
        private void OnAbout(int lineNumber)
        {
            currentIf = null;
            if (currentGame == null)
            {
                throw new ParseException(lineNumber, "about must be in game block.");
            }
            // Commands go to the game's About block; this only marks where they go.
            keywordBlock = game.About;
        }

		/// <summary>
		/// Demarcate block of look commands on look keyword.
		/// </summary>
		/// <param name="lineNumber">Line number of game source file of look keyword.</param>
        private void OnLook(int lineNumber)
        {
            currentIf = null;
            // look is checked against the game block first so that the error message names it.
            if (currentGame != null)
            {
                throw new ParseException(lineNumber, "look must be in item or in room block.");
            }
            if (currentRoom != null)
            {
                keywordBlock = currentRoom.Look;
                return;
            }
            if (currentItem != null)
            {
                keywordBlock = currentItem.Look;
                return;
            }
            throw new ParseException(lineNumber, "look outside of room and item blocks.");
        }

		/// <summary>
		/// Make command into conditional to trigger block of commands.
		/// </summary>
		/// <param name="tokens">Tokens describing command.</param>
		/// <param name="lineNumber">Line number of game source file of if command.</param>
        private void OnIf(string[] tokens, int lineNumber)
        {
            if (keywordBlock == null)
            {
                throw new ParseException(lineNumber, "This command cannot be used outside of keyword block.");
            }
            // The If is added to the block at once; following conditions and commands attach to
            // it.
            currentIf = new If();
            keywordBlock.Commands.Add(currentIf);
            AddCondition(tokens, lineNumber);
        }

		/// <summary>
		/// Make traditional if command into a condition within an If object with tokens.
		/// </summary>
		/// <param name="tokens">Tokens from keyword.</param>
		/// <param name="lineNumber">Line number in file of command.</param>
        private void AddCondition(string[] tokens, int lineNumber)
        {
            
            if (keywordBlock == null)
            {
                throw new ParseException(lineNumber, "This command cannot be used outside of keyword block.");
            }
            // The form is "[not] owns item" or "[not] variable value".
            if (tokens.Length != 2 && tokens.Length != 3)
            {
                throw new ParseException(lineNumber, "Invalid number of parameters.");
            }
            if (tokens.Length == 3 && "not" != tokens[0])
            {
                throw new ParseException(lineNumber, "First parameter must be 'not' for 3 parameter version.");
            }

            Condition condition = null;
            int index = 0;
            bool isNot = false;

            if (tokens.Length == 3)
            {
                index++;
                isNot = true;
            }

            // "owns" is reserved, so a variable with that name cannot be tested.
            if (tokens[index] == "owns")
            {
                condition = new OwnsCondition(isNot, tokens[index+1], game.Inventory);
            }
            else
            {
                int value = 0;
                try
                {
                    value = int.Parse(tokens[index + 1]);
                }
                catch (Exception)
                {
                    throw new ParseException(lineNumber, "Failed to parse integer value.");
                }
                condition = new VariableCondition(isNot, tokens[index], value, game.VariableMap);
            }
            // A later "and" line adds to the same list, so all conditions must hold.
            currentIf.Conditions.Add(condition);
 
        }
		
		/// <summary>
		/// Add another condition to whatever block if statement belongs to.
		/// </summary>
		/// <param name="tokens">Tokens describing condition.</param>
		/// <param name="lineNumber">Line number of and command in game source file.</param>
        private void OnAnd(string[] tokens, int lineNumber)
        {
            // currentIf is cleared by every keyword, so "and" must come straight after an if or
            // its and lines.
            if (currentIf == null)
            {
                throw new ParseException(lineNumber, "and must follow if.");
            }
            AddCondition(tokens, lineNumber);
        }

		/// <summary>
		/// Demarcate block of use commands executed on use keyword.
		/// </summary>
		/// <param name="lineNumber">Line number of game source file of use keyword.</param>
        private void OnUse(int lineNumber)
        {
            currentIf = null;
            if (currentItem == null)
            {
                throw new ParseException(lineNumber, "use must be in item block.");
            }
            keywordBlock = currentItem.Use;
        }

		/// <summary>
		/// Demarcate block of tct commands executed on take keyword.
		/// </summary>
		/// <param name="lineNumber">Line number of game source file of take keyword.</param>
        private void OnTake(int lineNumber)
        {
            currentIf = null;
            if (currentItem == null)
            {
                throw new ParseException(lineNumber, "take must be in item block.");
            }
            keywordBlock = currentItem.Take;
        }

		/// <summary>
		/// Demarcate block of talk commands executed from talk keyword.
		/// </summary>
		/// <param name="lineNumber">Line number of game source file of talk keyword.</param>
        private void OnTalk(int lineNumber)
        {
            currentIf = null;
            if (currentItem == null)
            {
                throw new ParseException(lineNumber, "talk must be in item block.");
            }
            keywordBlock = currentItem.Talk;
        }

		/// <summary>
		/// Add delayed set variable command to keyword block.
		/// </summary>
		/// <param name="tokens">Tokens describing command.</param>
		/// <param name="lineNumber">Line number in source of command.</param>
        private void OnSet(string[] tokens, int lineNumber)
        {
            if (tokens.Length != 2)
            {
                throw new ParseException(lineNumber, "Expected variable and value.");
            }
            int value = 0;
            try
            {
                value = int.Parse(tokens[1]);
            }
            catch (Exception)
            {
                throw new ParseException(lineNumber, "Failed to parse integer value.");
            }
            AddToBlock(new Set(tokens[0], value, game), lineNumber);
        }

		/// <summary>
		/// Set game title on title command.
		/// </summary>
		/// <param name="text">Title of game.</param>
		/// <param name="lineNumber">Line number in game source file that title command is on.</param>
        private void OnTitle(string text, int lineNumber)
        {
            if (currentGame == null)
            {
                throw new ParseException(lineNumber, "title can only exist within a game block.");
            }
            currentGame.Title = text;
        }

		/// <summary>
		/// Set name of block to text on name command.
		/// </summary>
		/// <param name="text">Friendly description of block.</param>
		/// <param name="lineNumber">Line number of name command in game source file.</param>
        private void OnName(string text, int lineNumber)
        {
            currentIf = null;
            // name ends any open keyword block, so commands after it raise "Command outside of
            // block".
            keywordBlock = null;
            if (currentGame != null)
            {
                throw new ParseException(lineNumber, "name cannot be used in game block.");
            }
            if (currentRoom != null)
            {
                currentRoom.Name = text;
                return;
            }
            if (currentItem != null)
            {
                currentItem.Name = text;
                return;
            }
            if (currentPassage != null)
            {
                currentPassage.Name = text;
                return;
            }
            throw new ParseException(lineNumber, "name used outside of block."); 
        }

		/// <summary>
		/// End of a multi-line print of strings.
		/// </summary>
		/// <param name="lineNumber">Line number in game source file where end of string occurs.</param>
        private void EndString(int lineNumber)
        {
            if (parsingString)
            {
                parsingString = false;
                // The last paragraph is added only here, so every print ends with its final
                // paragraph.
                strings.Add(tempString.ToString());
                // The strings list goes to the Print as is; OnDoubleQuote makes a new one for the
                // next text.
                AddToBlock(new Print(strings, game), lineNumber);
            }
        }

		/// <summary>
		/// Add command to proper block.
		/// </summary>
		/// <param name="command">Command to add.</param>
		/// <param name="lineNumber">Line number in source file command is on.</param>
        private void AddToBlock(Command command, int lineNumber)
        {
            // An open If takes the command first, so commands after an if stay conditional until
            // the next keyword.
            if (currentIf != null)
            {
                currentIf.Block.Commands.Add(command);
                return;
            }
            if (keywordBlock != null)
            {
                keywordBlock.Commands.Add(command);
                return;
            }
            throw new ParseException(lineNumber, "Command outside of block.");
        }

		/// <summary>
		/// Process double quoted text, which demarcates start or end of paragraph.
		/// </summary>
		/// <param name="text">Text of paragraph.</param>
		/// <param name="lineNumber">Line number in game source file of quoted text.</param>
        private void OnDoubleQuote(string text, int lineNumber)
        {
            // A " line inside open text starts a new paragraph; each paragraph becomes one string
            // in the Print.
            if (parsingString)
            {
                strings.Add(tempString.ToString());
                tempString.Length = 0;
            }
            else
            {
                parsingString = true;
                strings = new List<string>();
                tempString.Length = 0;
            }
            if (text == null)
            {
                // A bare " is rejected after the state change, so a failed parse leaves the text
                // started.
                throw new ParseException(lineNumber, "Use ' for paragraph separators.");
            }
            tempString.Append(text);
            // A space is appended after each piece so joined source lines do not run together.
            tempString.Append(" ");
        }

		/// <summary>
		/// Process single quote that demarcates a line of text.
		/// </summary>
		/// <param name="text">Text of line.</param>
		/// <param name="lineNumber">Line number in game source file of line.</param>
        private void OnSingleQuote(string text, int lineNumber)
        {
            if (!parsingString)
            {
                throw new ParseException(lineNumber, "String must start with \".");
            }
            if (text == null)
            {
                // A bare ' adds a line break inside the current paragraph.
                tempString.AppendLine();
                return;
            }
            tempString.Append(text);
            tempString.Append(" ");
        }


        private bool parsingString;
        private List<string> strings;
        private StringBuilder tempString;

        private delegate void KeywordEvent(int lineNumber);
        private delegate void TextEvent(string text, int lineNumber);
        private delegate void TokenEvent(string[] tokens, int lineNumber);

        private Game game;
        private Game currentGame;
        private Room currentRoom;
        private Item currentItem;
        private Passage currentPassage;
        private Block keywordBlock;
        private If currentIf;
        /// <summary>
        /// Splits arguments on any of these characters; empty tokens are kept.
        /// </summary>
        private static readonly char[] WHITE_SPACE = { ' ', '\n', '\r', '\t' };
    }
}
