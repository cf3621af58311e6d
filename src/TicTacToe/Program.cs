/*
 * Runs a console game between the bot, which plays Cross and moves first, and a human playing
 * Nought. In each round the bot moves and the game is checked for a win or draw. The board is then
 * printed, and the human is asked for a row and column until the chosen cell is free. GetValue
 * repeats until the input parses as an integer, and Read repeats until that integer is between 0
 * and 2.
 */
using System;

namespace DraroVex
{
    class Program
    {
        private static void Main(string[] args)
        {
            var botPlayer = new BotPlayer(Mark.Cross);
            var consolePlayer = new ConsolePlayer(Mark.Nought);
            var game = new Game();

            while (true)
            {
                Move botTurn = botPlayer.PerformMove(game.Field);
                game.AddMove(botTurn);

                //check if a player wins
                if (GameOver(game, botPlayer)) return;

                //user move
                PrintField(game.Field);
                Console.WriteLine($"Player {consolePlayer.Mark}, it's your turn!");

                int row = Read("Row");
                int column = Read("Column");

                var move = consolePlayer.PerformMove(game.Field, row, column);

                // Range is already enforced by Read, so only occupancy is checked here. A new row
                // and column are read until the cell is empty.
                while (!move.IsValid)
                {
                    Console.WriteLine(move.ErrorMessage ?? "");
                    row = Read("Row");
                    column = Read("Column");
                    move = consolePlayer.PerformMove(game.Field, row, column);
                }

                //add move and check if a user wins
                game.AddMove(move);
                if (GameOver(game, consolePlayer)) return;
            }
        }

        private static int Read(string sign)
        {
            Console.Write($"{sign} = ");
            int value = GetValue(sign);
            while (value < 0 || value > 2)
            {
                Console.WriteLine($"WRONG MOVE: '{sign}' is not in range!");
                Console.Write($"{sign} = ");
                value = GetValue(sign);
            }

            return value;
        }

        private static int GetValue(string sign)
        {
            int value;
            // A non-numeric line repeats the prompt without the range message that Read prints.
            while (!int.TryParse(Console.ReadLine(), out value))
            {
                Console.WriteLine("Wrong input! Try again...");
                Console.Write($"{sign} = ");
            }

            return value;
        }

        private static bool GameOver(Game game, AbstractPlayer player)
        {
            // A win is tested before a draw, so a move that fills the last cell and completes a
            // line is reported as a win.
            if (game.IsWin(player))
            {
                PrintField(game.Field);
                Console.WriteLine($"\nPlayer {player.Mark} won!\n");
                return true;
            }

            if (game.IsEnd())
            {
                PrintField(game.Field);
                Console.WriteLine($"\nDraw!\n");
                return true;
            }

            return false;
        }

        private static void PrintField(Field field)
        {
            Console.WriteLine("\n\t0\t1\t2");

            for (var i = 0; i < 9; i++)
            {
                // Each row's label i / 3 is printed at i = 0, 3 and 6, and the line ends after the
                // third cell (i % 3 == 2).
                if (i % 3 == 0)
                    Console.Write($"{i / 3}\t");

                string sign = "-";

                if (field.Cells[i] == Mark.Cross) sign = "x";
                else if (field.Cells[i] == Mark.Nought) sign = "o";

                Console.Write(sign + "\t");
                if (i % 3 == 2) Console.WriteLine();
            }

            Console.WriteLine();
        }
    }
}
