using ZentaNia.Core;

namespace ZentaNia.Model
{
	/// <summary>
	/// Коллекция, которая позволяет как добавлять, так и удалять элементы
	/// </summary>
	/// <typeparam name="T"></typeparam>
	internal class SimpleCollectionHost<T> : WrapperCollection<T>, ICollectionHost<T>
	{
		private WeakObservableCollection<T> _source;

		public SimpleCollectionHost(WeakObservableCollection<T> source):base(source)
		{
			Contract.IsNotNull(source);
			_source = source;
		}
		
		/// <summary>
		/// The host itself is the read-only view; writes go through Add and Remove to the wrapped
		/// source.
		/// </summary>
		public IReadOnlyCollection<T> CollectionView
		{
			get { return this; }
		}

		public void Add(T wp)
		{
			_source.Add(wp);
		}

		public void Remove(T wp)
		{
			_source.Remove(wp);
		}
	}
}
