/*
 * Chooses the small DataTemplate for either a ShapeBase or a RoofBase item from Generic.xaml. It
 * returns null when the item is neither, or matches none of the listed types. Shapes and roofs are
 * handled in two separate blocks, and each block loads its own dictionary from the pack URI.
 */
using System;
using System.Windows.Controls;
using System.Windows;

using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Roofs;
using GarbeVia.BusinessLayer.Shapes;

namespace GarbeVia.PresentationLayer
{
	class ShapeContentTemplateSelector : DataTemplateSelector
	{
		public override DataTemplate SelectTemplate( object item, DependencyObject container )
		{
			if ( item is ShapeBase )
			{
				var r = new ResourceDictionary() { Source = new Uri( "pack://application:,,,/Themes/Generic.xaml" ) };

				// The first matching type test wins, so a type that derives from another listed
				// type must be tested before its base.
				if ( item is RectangleShape )
					return r[ "RectangleSmallTemplate" ] as DataTemplate;
				else if ( item is TriangleShape )
					return r[ "TriangleSmallTemplate" ] as DataTemplate;
				else if ( item is RightTriangleShape )
					return r[ "RightTriangleSmallTemplate" ] as DataTemplate;
				else if ( item is ParallelogramShape )
					return r[ "ParallelogramSmallTemplate" ] as DataTemplate;
				else if ( item is TrapezoidShape )
					return r[ "TrapezoidSmallTemplate" ] as DataTemplate;
				else if ( item is OneSideTrapezoidShape )
					return r[ "OneSideTrapezoidSmallTemplate" ] as DataTemplate;
				else if ( item is TriangleBowWindowShape )
					return r[ "TriangleBowWindowSmallTemplate" ] as DataTemplate;
			}

			// Also reached for a ShapeBase whose type matched none of the tests above, and for any
			// item that is not a shape.
			if ( item is RoofBase )
			{
				var r = new ResourceDictionary() { Source = new Uri( "pack://application:,,,/Themes/Generic.xaml" ) };

				// RectangularCutShape is tested last and has no key of its own; it reuses
				// PultovyVikyrSmallTemplate.
				if ( item is PultovyVikyrRoofShape )
					return r[ "PultovyVikyrSmallTemplate" ] as DataTemplate;
				else if ( item is TrapezovyVikyrRoofShape )
					return r[ "TrapezovyVikyrSmallTemplate" ] as DataTemplate;
				else if ( item is StitovyVikyrRoofShape )
					return r[ "StitovyVikyrSmallTemplate" ] as DataTemplate;
				else if ( item is SedlovyVikyrRoofShape )
					return r[ "SedlovyVikyrSmallTemplate" ] as DataTemplate;
				else if ( item is ValbovyVikyrRoofShape )
					return r[ "ValbovyVikyrSmallTemplate" ] as DataTemplate;
				else if ( item is PolovalbovyVikyrRoofShape )
					return r[ "PolovalbovyVikyrSmallTemplate" ] as DataTemplate;
				else if ( item is PultovyLichobeznikovyVikyrRoofShape )
					return r[ "PultovyLichobeznikovyVikyrSmallTemplate" ] as DataTemplate;
				else if ( item is RectangularCutShape )
					return r[ "PultovyVikyrSmallTemplate" ] as DataTemplate;
			}

			return null;
		}
	}

}
