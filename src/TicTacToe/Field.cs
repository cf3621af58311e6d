/// <summary>
/// Holds the nine-cell board as a flat array, indexed row * 3 + column, with every cell starting
/// empty.
/// </summary>
class Field
{
    //FIELD 
    public Mark[] Cells { get; }

    //CONSTRUCTORS
    public Field()
    {
        Cells = new Mark[9];
        for (int i = 0; i < 9; i++)
        {
            Cells[i] = Mark.None;
        }
    }

    //METHODS
    public void AddMove(Move move)
    {
        Cells[move.Point] = move.Player.Mark;
    }
}
