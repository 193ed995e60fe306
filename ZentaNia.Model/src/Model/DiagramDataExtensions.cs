using System.Collections.Generic;
using System.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;

namespace ZentaNia.Model
{
	/// <summary>
	/// Класс расширения по подготовке данных для диаграмм
	/// </summary>
	/// <remarks>Подготовка данных для диаграмм в разных классах отличается --> класс для этих целей </remarks>
	internal static class DiagramDataExtensions
	{
		/// <summary>
		/// Пакетная выдача значений в словарь из группы
		/// </summary>
		/// <typeparam name="T1"></typeparam>
		/// <typeparam name="T2"></typeparam>
		/// <param name="d">Коллекция из ключей и агрегированных значений</param>
		/// <param name="g">Групповой поток данных</param>
		/// <param name="aggregator">Класс, который определяет функции агрегирования</param>
		public static void AddGroup<T1, T2>(this IDictionary<T1, AggregateItem<T2>> d, IGrouping<T1, T2> g, Aggregator aggregator) where T2 : DiagramDataItem
		{
			AggregateItem<T2> ae;
			// An existing entry for the key keeps its aggregator, and only its Target is replaced
			// with a fresh snapshot of the group.
			if (!d.TryGetValue(g.Key, out ae))
				d.Add(g.Key, ae = new AggregateItem<T2>(aggregator));
			// The group is copied, so later changes to the source do not reach the stored Target.
			var tmp = new WeakObservableCollection<T2>();
			tmp.AddRange(g);
			ae.Target = tmp.ToReadOnly();
		}


		/// <summary>
		/// Группирует поток данных по заданному выражению и помещает групы в словарь
		/// </summary>
		/// <typeparam name="T1"></typeparam>
		/// <typeparam name="T2"></typeparam>
		/// <param name="d">Коллекция из ключей и агрегированных значений</param>
		/// <param name="items">исходный поток данных</param>
		/// <param name="grouper">Правило группирования</param>
		/// <param name="aggregator">Объект, который определяет правила агрегирования</param>
		public static void AddGroupBy<T1, T2>(this IDictionary<T1, AggregateItem<T2>> d, IEnumerable<T2> items, System.Func<T2, T1> grouper, Aggregator aggregator) where T2 : DiagramDataItem
		{
			// Items whose grouping key is null are skipped, since a dictionary cannot hold a null
			// key.
			foreach (var g in items.GroupBy(grouper).Where(x => x.Key != null))
			{
				AddGroup(d, g, aggregator);
			}
		}
	}
}
