/// <summary>
/// Cell contents and player symbols: Cross, Nought, or None for an empty cell.
/// </summary>
internal enum Mark
{
    Cross,
    Nought,
    None
}
