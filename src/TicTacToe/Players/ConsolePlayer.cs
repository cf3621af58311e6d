/*
 * Turns a console row and column into a cell index (row 1, column 2 gives 5) and rejects occupied
 * cells as invalid moves.
 */
using DraroVex;

class ConsolePlayer : AbstractPlayer
{
    //CONSTRUCTORS
    public ConsolePlayer(Mark mark)
    {
        Mark = mark;
    }

    //METHODS
    public override Move PerformMove(Field field, int row = -1, int column = -1)
    {
        int index = column + row * 3;

        if (field.Cells[index] != Mark.None)
            return new Move(this, index, false, "WRONG MOVE: target cell is not empty!\nMove again!\n");

        return new Move(this, index);
    }
}
