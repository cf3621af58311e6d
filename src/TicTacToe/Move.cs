/*
 * Carries one player's chosen cell index. A move is valid with an empty message by default, and a
 * console player marks a move on an occupied cell invalid and adds a message.
 */
using DraroVex;

class Move
{
    //FIELDS
    public AbstractPlayer Player { get; }
    public int Point { get; set; }
    public bool IsValid { get; }
    public string ErrorMessage { get; }

    //CONSTRUCTORS
    public Move(AbstractPlayer player, int point, bool isValid = true, string errorMessage = "")
    {
        Player = player;
        Point = point;
        IsValid = isValid;
        ErrorMessage = errorMessage;
    }
}
