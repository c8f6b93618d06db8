/// <summary>
/// Billboard orientation modes: normal, horizontal or vertical, stored as 0, 1 and 2.
/// </summary>
public enum RenderBillBoardType
{
    Normal = 0,
    Horizontal = 1,
    Vertical = 2
}
