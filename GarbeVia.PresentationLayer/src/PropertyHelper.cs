namespace GarbeVia.PresentationLayer
{
	/// <summary>
	/// Reads from a grid item the value a filter compares, for example an order's number.
	/// </summary>
	public delegate object PropertyHelper( object item );
}
