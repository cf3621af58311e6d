/*
 * Chooses the bot's cell in a fixed order of priority. It first takes a free cell that completes a
 * line for its own mark, then a cell that would complete a line for the opponent, and otherwise a
 * random free cell. Each candidate is placed on a copy of the board and judged by
 * CheckPossibleWin, so the live field is left unchanged here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DraroVex;

class BotPlayer : AbstractPlayer
{
    //CONSTRUCTORS
    public BotPlayer(Mark mark)
    {
        Mark = mark;
    }

    //METHODS
    public override Move PerformMove(Field field, int row = -1, int column = -1)
    {
        //to win
        List<int> FreeFields = new List<int>();
        // Free cells are collected once and reused by all three stages. Because they are scanned
        // in ascending order, the lowest-indexed winning or blocking cell wins.
        for (int i = 0; i < 9; i++)
        {
            if (field.Cells[i] == Mark.None)
                FreeFields.Add(i);
        }

        foreach (var key in FreeFields)
        {
            Mark[] fieldToWin = new Field().Cells;
            // The trial mark goes into this fresh copy, not the real board.
            Array.Copy(field.Cells, 0, fieldToWin, 0, field.Cells.Length);
            fieldToWin[key] = Mark;

            if (CheckPossibleWin(fieldToWin, Mark))
                return new Move(this, key);
        }

        //to block
        foreach (var key in FreeFields)
        {
            // The opponent is taken to be Nought when the bot is Cross, and Cross otherwise.
            Mark markToCheck = (Mark == Mark.Cross) ? Mark.Nought : Mark.Cross;

            Mark[] fieldToWin = new Field().Cells;
            Array.Copy(field.Cells, 0, fieldToWin, 0, field.Cells.Length);
            fieldToWin[key] = markToCheck;

            if (CheckPossibleWin(fieldToWin, markToCheck))
                return new Move(this, key);
        }

        //random move
        Random random = new Random();
        int randForIndex = FreeFields[random.Next(FreeFields.Count)];
        return new Move(this, randForIndex);
    }

    //PRIVATE METHODS
    // checks current field if it going to win after adding a mark to a cell
    internal static bool CheckPossibleWin(Mark[] field, Mark mark)
    {
        // Reduces the board to a 0/1 mask of the cells holding the given mark.
        int[] fieldToWin = new int[9];
        for (int i = 0; i < 9; i++)
        {
            if (field[i] == mark) fieldToWin[i] = 1;
        }

        int[,] winningCombinations = new int[,]
        {
            { 1, 1, 1, 0, 0, 0, 0, 0, 0 },
            { 0, 0, 0, 1, 1, 1, 0, 0, 0 },
            { 0, 0, 0, 0, 0, 0, 1, 1, 1 },
            { 1, 0, 0, 1, 0, 0, 1, 0, 0 },
            { 0, 1, 0, 0, 1, 0, 0, 1, 0 },
            { 0, 0, 1, 0, 0, 1, 0, 0, 1 },
            { 1, 0, 0, 0, 1, 0, 0, 0, 1 },
            { 0, 0, 1, 0, 1, 0, 1, 0, 0 },
        };

        for (int i = 0; i < 8; i++)
        {
            int combLength = 0;
            for (int j = 0; j < 9; j++)
            {
                // A cell counts when the line does not use it or the mask also has a 1 there, so
                // the count reaches 9 only when all three cells of that line hold the mark. For
                // example, marks at 0, 4 and 8 fill the seventh pattern.
                if (winningCombinations[i, j] == 0 || winningCombinations[i, j] == fieldToWin[j])
                    combLength++;
            }
            if (combLength >= 9) return true;
        }

        return false;
    }
}
