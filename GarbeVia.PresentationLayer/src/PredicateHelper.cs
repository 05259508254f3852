namespace GarbeVia.PresentationLayer
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Controls;
	/// <summary>
	/// Провайдер предикатов и хелпер, предназначен для связывания 
	/// нескольких точек фильтрации, объедения условий во едином предикате 
	/// и применения некоторого предиката к <see cref="DataGrid"/>
	/// </summary>
	public class PredicateHelper
	{
		#region Конструкторы
		/// <summary>
		/// Each FilterBlock gets this helper as its PredicateHelper; additionalPredicates, when
		/// given, are appended to the list after that.
		/// </summary>
		public PredicateHelper( DataGrid parentGrid, IEnumerable<Predicate<object>> additionalPredicates = null, params Components.FilterBlock[] controls )
		{
			Predicates = new List<Predicate<object>>();
			DataGrid = parentGrid;
			foreach ( var control in controls )
			{
				control.PredicateHelper = this;
			}

			if ( additionalPredicates != null )
				Predicates.AddRange( additionalPredicates );
		}
		#endregion

		#region Свойства
		public List<Predicate<object>> Predicates { get => _predicates; set => _predicates = value; }

		#endregion

		#region События
		/// <summary>
		/// Событие, которое запускается перед проверкой каждого предиката.
		/// Обычно в нём производят обновления значений предиката.
		/// 
		/// В случаях, когда вы не хотите запихивать логику обновления значений
		/// в удобоваримые DependencyProperty и связывать или когда этого не 
		/// позволяет сама реализация, подписывайтесь на это событие.
		/// </summary>
		public event Action PredicateRevalidated;
		#endregion

		/// <summary>
		/// PredicateRevalidated is raised once per call, before the filter is built, not once per
		/// tested item.
		/// </summary>
		Predicate<object> GetPredicate()
		{
			if ( PredicateRevalidated != null )
				PredicateRevalidated();

			// The filter reads Predicates each time an item is tested, so later changes to the
			// list take effect on the next refilter. An empty list lets every item through.
			return item =>
			{
				// Аналогично алгоритму объединения кучи условий через && или ||, только для 
				// объединения при помощи & и | для предикатов, эти методы принимают уже один
				// объект типа Predicate<T> который делает все проверки в себе и выдает один bool
				// и уже на этом bool выполняет операцию && или ||
				// В общем, Any проходит по всем предикатам и как только один из них выдаст true
				// оно остановится и вернет true. Отрицая условие и результат, мы получаем a && b
				return !Predicates.Any( predykat => !predykat( item ) );
			};
		}

		#region Методы
		/// <summary>
		/// A fresh delegate is assigned each time so the grid's items are filtered again.
		/// </summary>
		public void Revalidate()
		{
			DataGrid.Items.Filter = GetPredicate();
		}
		#endregion Конец методов


		#region Вспомогательные приватные свойства
		DataGrid DataGrid
		{
			get => _dataGrid;
			set => _dataGrid = value;
		}
		#endregion Конец Вспомогательных приватных свойств

		List<Predicate<object>> _predicates;
		DataGrid _dataGrid;
	}
}
