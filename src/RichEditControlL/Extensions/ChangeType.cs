namespace DevExpressLib.RichEditControlL.Extensions
{
    /// <summary>
    /// 변경 유형: SelectionChange가 바꾸는 서식
    /// </summary>
    public enum ChangeType
    {
        FontName,
        FontSize,
        FontWeight,
        ForeColor,
        BackColor,
        Underline,
        UnderlineColor,
        Italic
    }
}
