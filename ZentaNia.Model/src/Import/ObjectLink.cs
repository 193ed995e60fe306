using ZentaNia.Model;

namespace ZentaNia.Import
{
	/// <summary>
	/// Links one imported object to a model item, either found at link time or created on first
	/// use.
	/// </summary>
	internal abstract class ObjectLink<IT, MT>
		where IT : class
		where MT : ModelItem
	{
		private readonly IT _imported;
		private MT _created;

		/// <summary>
		/// Указывает на то, что экземпляру не было присвоено значение
		/// </summary>
		public bool IsNew { get; private set; }

		private bool _IsUpdated;

		/// <summary>
		/// Этот метод принудительно изменяет экземпляр MT данными из импортированного
		/// </summary>
		/// <param name="_imported"></param>
		/// <param name="_created"></param>
		protected abstract void UpdateInstance(IT _imported, MT _created);

		/// <summary>
		/// Этот метод создает новый экземпляр и инициализует его данными из импортированного объекта
		/// </summary>
		/// <param name="_imported"></param>
		/// <returns></returns>
		protected abstract MT createInstance(IT _imported, ImportContext ctx);

		public ObjectLink(IT imp)
		{
			IsNew = true;
			_imported = imp;
		}

		public ObjectLink(IT imp, MT modelitem)
		{
			IsNew = false;
			_imported = imp;
			_created = modelitem;
		}

		public MT Instance { get { return _created; } }
		public IT Imported { get { return _imported; } }

		/// <summary>
		/// UpdateInstance runs at most once per link, and a worker created here is not updated
		/// again, so repeated calls return the same item with no further changes.
		/// </summary>
		public MT ToInstance(ImportContext ctx)
		{
			if (!IsNew)
			{
				if (!_IsUpdated)
				{
					UpdateInstance(_imported, _created);
					_IsUpdated = true;
				}

				return _created;
			}
			else
			{
				// After creation the link behaves like one made with an existing item.
				_created = createInstance(_imported, ctx);
				IsNew = false;
				_IsUpdated = true;
			}

			return _created;
		}
	}
}
