/// <summary>
/// Widths of the fixed-width fields in the strings the game saves and sends (String_Add_Length,
/// Term_Int_Parse_Length): a direction in its stored form (0, 1 or 2), a bool (0 or 1), and a
/// world coordinate in tiles (up to the largest world, 1000 wide).
/// </summary>
public class _StrLength
{
    public static int direction = 1;
    public static int _bool = 1;
    public static int world_Size = 4;
}
