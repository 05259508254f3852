namespace GarbeVia.BusinessLayer.Calculables
{
    /// <summary>
    /// Marks a summary row as a gable length; the presentation picks the row's edit window title by it.
    /// </summary>
    public interface IGableCalculable
    {
    }
}
