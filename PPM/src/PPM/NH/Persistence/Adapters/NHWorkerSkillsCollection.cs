/*
 * Presents a worker's skills as a collection of skill names, backed by the worker entity's Skills
 * list of WorkerSkill links. Add looks up a Skill by name through the session, saves a new one if
 * none is found, and then links it to the worker. Remove and Clear detach each link from both the
 * Skill's WorkerSkills and the worker's Skills, update both sides, and only then delete the link.
 * Reads go straight to the entity collection, so they also see changes that have not been flushed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;

namespace PPM.NH.Persistence.Adapters
{
    /// <summary>
	/// класс-обертка для умений рабочего.
	/// </summary>
    public class NHWorkerSkillsCollection : ICollection<string>
    {
        /// <summary>
        /// сессия.
        /// </summary>
        readonly IPpmSession _session;

        /// <summary>
        /// рабочий.
        /// </summary>
        readonly NHWorker _worker;

        /// <summary>
		/// конструктор.
		/// </summary>
		/// <param name="session">сессия.</param>
        /// <param name="worker">рабочий.</param>
        protected internal NHWorkerSkillsCollection(IPpmSession session, NHWorker worker)
        {
            _session = session;
            _worker = worker;
        }

        #region ICollection<string> Members

        /// <summary>
		/// перечислитель.
		/// </summary>
        public IEnumerator<string> GetEnumerator()
        {
            // ToList snapshots the links before projecting names, so the enumerator does not walk
            // the live collection.
            return _worker.CoreObject.Skills.ToList().Select(x => x.Skill.SkillName).GetEnumerator();
        }
        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        Skill GetSkill(string skillString)
        {
            // The name itself is the identifier passed to Get, so skill names act as Skill keys.
            Skill skill = _session.Get<Skill>(skillString);
            if (skill == null)
            {
                skill = new Skill { SkillName = skillString };
                _session.Save(skill);
            }

            return skill;
        }

        #region ICollection<string> Members

        /// <summary>
		/// добавить.
		/// </summary>
		/// <param name="item">элемент.</param>
        public void Add(string item)
        {
            // A name that is already linked is ignored; SingleOrDefault throws if the list already
            // holds two links with that name.
            if (_worker.CoreObject.Skills.Where(x => x.Skill.SkillName == item).SingleOrDefault() != null)
                return;
            // GetSkill may save a new Skill before the link is created.
            WorkerSkill skill = new WorkerSkill { Worker = _worker.CoreObject, Skill = GetSkill(item) };
            _worker.CoreObject.Skills.Add(skill);
            _session.Update(_worker.CoreObject);
        }

        /// <summary>
		/// стереть все.
		/// </summary>
        public void Clear()
        {
            // Works on a copy, because the worker's Skills collection is cleared below.
            List<WorkerSkill> toDelete = _worker.CoreObject.Skills.ToList();
            toDelete.ForEach(x =>
            {
                // Order: unlink from each skill, clear the worker's side, and delete the links
                // only once neither side refers to them.
                x.Skill.WorkerSkills.Remove(x);
                _session.Update(x.Skill);
            });
            _worker.CoreObject.Skills.Clear();
            _session.Update(_worker.CoreObject);
            toDelete.ForEach(x =>
            {
                _session.Delete(x);
            });
        }

        /// <summary>
		/// проверка наличия элемента.
		/// </summary>
		/// <param name="item">элемент.</param>
		/// <returns>true - есть такое навыке, иначе - false.</returns>
        public bool Contains(string item)
        {
            // Uses ordinal string equality, so matching is case-sensitive.
            return _worker.CoreObject.Skills.Where(x => x.Skill.SkillName == item).Count()>0;
        }

        /// <summary>
        /// скопировать все умения в массив.
        /// </summary>
        /// <param name="array">массив.</param>
        /// <param name="arrayIndex">индекс.</param>
        public void CopyTo(string[] array, int arrayIndex)
        {
            // Throws just as List.CopyTo does when the array is too small or arrayIndex is out of
            // range.
            _worker.CoreObject.Skills.ToList().Select(x => x.Skill.SkillName).ToList().CopyTo(array, arrayIndex);
        }

        /// <summary>
		/// удалить.
		/// </summary>
		/// <param name="item">элемент.</param>
        public bool Remove(string item)
        {
            // Materialized so that removing from Skills inside the loop does not disturb
            // enumeration.
            List<WorkerSkill> toRemove = _worker.CoreObject.Skills.Where(x => x.Skill.SkillName == item).ToList();
            if (toRemove.Count == 0)
                return false;
            // Same unlink-update-delete order as Clear, applied to each matching link.
            toRemove.ForEach(x =>
            {
                x.Skill.WorkerSkills.Remove(x);
                _session.Update(x.Skill);
                _worker.CoreObject.Skills.Remove(x);
                _session.Update(_worker.CoreObject);
                _session.Delete(x);
            });
            return true;
        }

        /// <summary>
		/// количество элементов в коллекции.
		/// </summary>
        public int Count
        {
            get { return _worker.CoreObject.Skills.Count; }
        }

        /// <summary>
		/// только для чтения.
		/// </summary>
        public bool IsReadOnly
        {
            get { return _worker.CoreObject.Skills.IsReadOnly; }
        }

        #endregion
    }
}
