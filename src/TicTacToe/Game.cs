/*
 * Wraps one Field: moves go to it, a win is tested by BotPlayer's line check on the player's mark,
 * and play ends with no empty cell.
 */
using System;

class Game
{
    //FIELDS
    public Field Field { get; }

    //CONSTRUCTORS
    public Game()
    {
        Field = new Field();
    }

    //METHODS
    public void AddMove(Move move)
    {
        Field.AddMove(move);
    }

    public bool IsWin(AbstractPlayer player)
    {
        return BotPlayer.CheckPossibleWin(Field.Cells, player.Mark);
    }

    public bool IsEnd()
    {
        return Array.IndexOf(Field.Cells, Mark.None) < 0;
    }
}
