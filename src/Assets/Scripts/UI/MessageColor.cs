/// <summary>
/// 讯息的颜色
/// </summary>
public enum MessageColor
{
    Red,
    Green,
    Yellow
}
