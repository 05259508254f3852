namespace GarbeVia.BusinessLayer.Calculables
{
    /// <summary>
    /// Marks a summary row as a valley length; the presentation picks the row's edit window title by it.
    /// </summary>
    public interface IValleyCalculable
    {
    }
}
