namespace GarbeVia.PresentationLayer
{
	using System.Windows;
	using System.Windows.Media;
	using System.Windows.Controls;
	/// <summary>
	/// Набор вспомогательных методов для WPF
	/// </summary>
	internal static class UIHelper
	{
		/// <summary>
		/// Возвращает родительский элемент указанного типа
		/// для заданного элемента.
		/// </summary>
		/// <typeparam name="T">Тип элемента</typeparam>
		/// <param name="child">Объект, для которого делается поиск родителя</param>
		/// <returns></returns>
		public static T TryFindParent<T>( this DependencyObject child ) where T : DependencyObject
		{
			// Climbs one level per call until a T is found or the root returns null.
			DependencyObject parentObject = GetParentObject( child );

			if ( parentObject == null )
				return null;

			T parent = parentObject as T;
			if ( parent is T )
			{
				return parent;
			}

			return TryFindParent<T>( parentObject );
		}

		/// <summary>
		/// Возвращает родительский объект для указанного
		/// объекта, проверяет наличие в трех направлениях
		/// элемента ContentElement, FrameworkElement и прибегает
		/// к <see cref="VisualTreeHelper">помощи визуального дерева</see>
		/// и <see cref="LogicalTreeHelper">помощи логического</see>
		/// дерева.
		/// </summary>
		/// <param name="child">Дочерний элемент, для которого необходимо
		/// найти родителя.</param>
		/// <returns></returns>
		public static DependencyObject GetParentObject( this DependencyObject child )
		{
			// A null child returns null, which ends the recursion in TryFindParent.
			if ( child == null ) return null;

			//handle content elements separately
			ContentElement contentElement = child as ContentElement;
			if ( contentElement != null )
			{
				// Content parent first, then logical parent. Content elements never reach
				// VisualTreeHelper.
				DependencyObject parent = ContentOperations.GetParent( contentElement );
				if ( parent != null ) return parent;

				FrameworkContentElement fce = contentElement as FrameworkContentElement;
				return fce != null ? fce.Parent : null;
			}

			//also try searching for parent in framework elements (such as DockPanel, etc)
			FrameworkElement frameworkElement = child as FrameworkElement;
			if ( frameworkElement != null )
			{
				// The logical parent is preferred. Elements without one, such as template parts,
				// fall through to the visual parent.
				DependencyObject parent = frameworkElement.Parent;
				if ( parent != null ) return parent;
			}

			//if it's not a ContentElement/FrameworkElement, rely on VisualTreeHelper
			return VisualTreeHelper.GetParent( child );
		}
	}
}
