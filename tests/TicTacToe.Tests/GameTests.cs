/*
 * Tests drive Game with one player's moves, a whole console run of the program, the bot's choice
 * of move and the console player's refusal of a filled cell.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class GameTests
{
    private static Game Play(AbstractPlayer player, params int[] points)
    {
        var game = new Game();
        foreach (var point in points)
            game.AddMove(new Move(player, point));
        return game;
    }

    [Fact]
    public void ProgramPlaysWholeGameAndRefusesBadInput()
    {
        // Each i gives row i%9/3 and column i%3, so i=5 yields row 1, column 2; the nine cells
        // repeat four times.
        var cells = Enumerable.Range(0, 36).Select(i => $"{i % 9 / 3}\n{i % 3}\n");
        var output = new StringWriter();
        // "abc" and "5" come first so that the two error messages asserted below appear.
        Console.SetIn(new StringReader("abc\n5\n" + string.Concat(cells)));
        Console.SetOut(output);

        typeof(Game).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });

        Assert.Contains("Wrong input! Try again...", output.ToString());
        Assert.Contains("WRONG MOVE: 'Row' is not in range!", output.ToString());
        Assert.Matches(@"(Player (Cross|Nought) won!|Draw!)\s*$", output.ToString());
    }

    [Fact]
    public void IsWinNeedsAFullLineAndIsEndAFullBoard()
    {
        var cross = new BotPlayer(Mark.Cross);

        Assert.True(Play(cross, 2, 4, 6).IsWin(cross));
        Assert.False(Play(cross, 2, 4, 7).IsWin(cross));
        // Eight moves leave cell 8 as Mark.None, so IsEnd stays false until the ninth.
        Assert.False(Play(cross, 0, 1, 2, 3, 4, 5, 6, 7).IsEnd());
        Assert.True(Play(cross, 0, 1, 2, 3, 4, 5, 6, 7, 8).IsEnd());
    }

    [Fact]
    public void BotWinsBeforeItBlocks()
    {
        var cross = new BotPlayer(Mark.Cross);
        var nought = new ConsolePlayer(Mark.Nought);
        // Nought holds 3 and 4, so the bot blocks at 5; once cross also holds 1, completing 0, 1,
        // 2 is chosen over blocking.
        var game = Play(nought, 3, 4);

        game.AddMove(new Move(cross, 0));
        Assert.Equal(5, cross.PerformMove(game.Field).Point);

        game.AddMove(new Move(cross, 1));
        Assert.Equal(2, cross.PerformMove(game.Field).Point);
    }

    [Fact]
    public void ConsolePlayerRefusesOccupiedCell()
    {
        var nought = new ConsolePlayer(Mark.Nought);
        var game = Play(nought, 5);

        // Row 1, column 2 is expected to name point 5, which is already filled.
        var move = nought.PerformMove(game.Field, 1, 2);

        Assert.False(move.IsValid);
        Assert.StartsWith("WRONG MOVE: target cell is not empty!", move.ErrorMessage);
    }
}
