/*
 * Replaces the DataGrid's built-in column sorting with custom comparers, applied to the default
 * view of ItemsSource and chosen by the clicked column's display position.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections;
using GarbeVia.BusinessLayer.Comparers;
using System.ComponentModel;

namespace GarbeVia.PresentationLayer
{
	public class SortableDataGrid : DataGrid
	{
		public SortableDataGrid()
		{
			this.Sorting += new DataGridSortingEventHandler( SortableDataGrid_Sorting );
		}

		void SortableDataGrid_Sorting( object sender, DataGridSortingEventArgs e )
		{
			DataGridColumn column = e.Column;
			IComparer comparer = null;
			// Marking the event handled stops the grid's own sort from also running.
			e.Handled = true;

			// Ascending becomes Descending. Descending or unsorted becomes Ascending, so the first
			// click sorts ascending.
			ListSortDirection direction =
				( column.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending );

			column.SortDirection = direction;

			// The cast throws if the default view is not a ListCollectionView.
			ListCollectionView lcv = (ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView( this.ItemsSource );

			if ( column.DisplayIndex == 0 )
			{
				// Direction is passed through a static property before the comparer is built, so
				// all instances share it. Other columns only get the new arrow and are not
				// re-sorted.
				ProductCatalogNumberComparer.ListSortDirection = direction;
				comparer = new ProductCatalogNumberComparer();
				lcv.CustomSort = comparer;
			}

			if ( column.DisplayIndex == 2 )
			{
				ProductUnitCountComparer.ListSortDirection = direction;
				comparer = new ProductUnitCountComparer();
				lcv.CustomSort = comparer;
			}
		}
	}
}
