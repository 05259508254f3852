/*
 * Maps a ShapeBase item to its pictogram DataTemplate from the Generic.xaml theme dictionary, and
 * returns null for anything else. The dictionary is loaded from its pack URI on every call, and a
 * chain of type tests picks the key.
 */
using System;
using System.Windows.Controls;
using System.Windows;

using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Roofs;
using GarbeVia.BusinessLayer.Shapes;

namespace GarbeVia.PresentationLayer
{
	public class ShapeComboboxTemplateSelector : DataTemplateSelector
	{
		public override DataTemplate SelectTemplate( object item, DependencyObject container )
		{
			if ( item is ShapeBase )
			{
				// Entries are looked up by key, and the as cast yields null if an entry is not a
				// DataTemplate.
				var resourceDictionary = new ResourceDictionary() { Source = new Uri( "pack://application:,,,/Themes/Generic.xaml" ) };

				// Type tests run in order and the first match wins.
				if ( item is TriangleShape )
					return resourceDictionary[ "TriangleShapePictogramTemplate" ] as DataTemplate;
				else if ( item is RectangleShape )
					return resourceDictionary[ "RectangleShapePictogramTemplate" ] as DataTemplate;
				else if ( item is ParallelogramShape )
					return resourceDictionary[ "ParallelogramShapePictogramTemplate" ] as DataTemplate;
				else if ( item is RightTriangleShape )
					return resourceDictionary[ "RightTriangleShapePictogramTemplate" ] as DataTemplate;
				else if ( item is TrapezoidShape )
					return resourceDictionary[ "TrapezoidShapePictogramTemplate" ] as DataTemplate;
				else if ( item is OneSideTrapezoidShape )
					return resourceDictionary[ "OneSideTrapezoidShapePictogramTemplate" ] as DataTemplate;
				else if ( item is TriangleBowWindowShape )
					return resourceDictionary[ "TriangleBowWindowShapePictogramTemplate" ] as DataTemplate;
			}

			return null;
		}
	}
}
