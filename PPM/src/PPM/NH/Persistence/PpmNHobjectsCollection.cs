/*
 * Presents persisted entities of type TS as wrapper objects T, seen through TU, and keeps two
 * parallel lists: the entities and their wrappers. When the collection is built from a session
 * alone, both lists stay empty until first use, when every TS is loaded from the session and
 * wrapped. Add, Remove and Clear change both lists together and create or remove the underlying
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;

using NHibernate;
using PPM.NH.Core;

using P = PPM.NH.Core;

using PPM.NH.Persistence.NHEngine;
using PPMObjects;


// ReSharper disable CheckNamespace
namespace PPM.NH.Persistence
// ReSharper restore CheckNamespace
{
	public class PpmNHobjectsCollection<T, TU, TS> : IObjectsCollection<TU>
		where T : TU, IPpmNhObject<TS>, new()
		where TS : P.Entity, new()
	{
		private readonly IPpmSession _session;
		private IList<TS> _existingCollection;
		private readonly Func<TS> _coreObjectCreator;

		private IList<TS> ExistingCollection
		{
			get
			{
				// A null entity list marks the lazy state set by the session-only constructor.
				if (_existingCollection == null)
				{
					LazyInitializeCollection();
				}
				return _existingCollection;
			}
		}

		private IList<T> ObjectsCollection
		{
			get
			{
				if (_existingCollection == null)
				{
					LazyInitializeCollection();
				}
				return _objectsCollection;
			}
		}

		private void LazyInitializeCollection()
		{
			// Loads every stored TS, not a filtered set, and replaces the initial empty wrapper
			// list.
			_existingCollection = _session.LoadAll<TS>().ToList();
			_objectsCollection = _existingCollection.Select(x => PpmNhObjectFactory<T, TS>.Create(_session, x))
				.ToList();
		}

		private IList<T> _objectsCollection = new List<T>();

		public PpmNHobjectsCollection(IPpmSession session, IList<TS> existingCollection, Func<TS> coreObjectCreator)
		{
			_session = session;
			_existingCollection = existingCollection;
			_coreObjectCreator = coreObjectCreator;
			_objectsCollection = existingCollection.Select(x => PpmNhObjectFactory<T, TS>.Create(_session, x))
				.ToList();
		}

		public PpmNHobjectsCollection(IPpmSession session, IList<TS> existingCollection)
			: this(session, existingCollection, null)
		{
		}

		public PpmNHobjectsCollection(IPpmSession session, Func<TS> coreObjectCreator)
		{
			_session = session;
			_existingCollection = null;
			_coreObjectCreator = coreObjectCreator;
		}

		private T CreateNewObject()
		{
			// With a creator, the entity is built and saved first and then wrapped; without one,
			// the factory builds the object from the session alone.
			if (_coreObjectCreator != null)
			{
				TS coreObject = _coreObjectCreator();
				_session.SaveOrUpdate(coreObject);
				return PpmNhObjectFactory<T, TS>.Create(_session, coreObject);
			}
			return PpmNhObjectFactory<T, TS>.Create(_session);
		}

		public TU Add()
		{
			T obj = CreateNewObject();
			ExistingCollection.Add(obj.CoreObject);
			ObjectsCollection.Add(obj);
			return obj;
		}

		public void Remove(TU item)
		{
			// The cast throws InvalidCastException if item is not a T; the entity is looked up
			// again by ID before it is removed from the entity list.
			ObjectsCollection.Remove((T) item);
			var l = _session.Get<TS>(((T) item).CoreObject.ID);
			ExistingCollection.Remove(l);
			((T)item).RemoveMe();
		}

		public void Clear()
		{
			// Iterates a copy, so the wrapper list can change while RemoveMe runs.
			ObjectsCollection.ToList().ForEach(x =>
				{ x.RemoveMe(); });
			ObjectsCollection.Clear();
			ExistingCollection.Clear();
		}

		public IEnumerator<TU> GetEnumerator()
		{
			return ObjectsCollection.Select(x => (TU)x).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public int Count
		{
			get { return ObjectsCollection.Count; }
		}

		public TU this[int index]
		{
			get
			{
				return ObjectsCollection[index];
			}
		}

		public bool Contains(TU item)
		{
			return ObjectsCollection.Contains((T) item);
		}
	}
}
