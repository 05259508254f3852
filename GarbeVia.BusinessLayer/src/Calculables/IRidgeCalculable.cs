namespace GarbeVia.BusinessLayer.Calculables
{
    /// <summary>
    /// Marks a summary row as a ridge length; the presentation picks the row's edit window title by it.
    /// </summary>
    public interface IRidgeCalculable
    {
    }
}
