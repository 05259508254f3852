namespace GarbeVia.BusinessLayer.Calculables
{
    /// <summary>
    /// Marks a summary row as a board length; the presentation picks the row's edit window title by it.
    /// </summary>
    public interface IBoardCalculable
    {
    }
}
