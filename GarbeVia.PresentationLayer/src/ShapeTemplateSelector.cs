/*
 * Returns the full-size DataTemplate for a ShapeBase item from the Generic.xaml theme dictionary,
 * which is loaded anew on each call. It returns null for any other item or an unmatched shape
 * type.
 */
using System;
using System.Windows.Controls;
using System.Windows;

using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Shapes;

namespace GarbeVia.PresentationLayer
{
	public class ShapeTemplateSelector : DataTemplateSelector
	{
		public override DataTemplate SelectTemplate( object item, DependencyObject container )
		{
		    // The is test is already false for null, so a null item falls through to the null
		    // return.
		    if ( item != null && item is ShapeBase )
			{
				var r = new ResourceDictionary() { Source = new Uri( "pack://application:,,,/Themes/Generic.xaml" ) };

				// The first matching type test wins; these keys end in ShapeTemplate.
				if ( item is TriangleShape )
					return r[ "TriangleShapeTemplate" ] as DataTemplate;
				else if ( item is RectangleShape )
					return r[ "RectangleShapeTemplate" ] as DataTemplate;
				else if ( item is ParallelogramShape )
					return r[ "ParallelogramShapeTemplate" ] as DataTemplate;
				else if ( item is RightTriangleShape )
					return r[ "RightTriangleShapeTemplate" ] as DataTemplate;
				else if ( item is TrapezoidShape )
					return r[ "TrapezoidShapeTemplate" ] as DataTemplate;
				else if ( item is OneSideTrapezoidShape )
					return r[ "OneSideTrapezoidShapeTemplate" ] as DataTemplate;
				else if ( item is TriangleBowWindowShape )
					return r[ "TriangleBowWindowShapeTemplate" ] as DataTemplate;
			}

			return null;
		}
	}
}
