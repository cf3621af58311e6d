/*
 * Base for players: each holds a mark and picks a cell through PerformMove.
 */
using DraroVex;

abstract class AbstractPlayer
{
    //FIELD
    public Mark Mark { get; protected set; }

    //CONSTRUCTORS
    protected AbstractPlayer()
    { }

    //METHODS
    public abstract Move PerformMove(Field field, int row = -1, int column = -1);
}
