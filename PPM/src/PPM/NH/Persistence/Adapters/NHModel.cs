/*
 * Adapts a Model entity to IModel and deep-copies models. Work parts are exposed as a collection
 * that gets new items from CreateWorkPart. Models form a tree through Parent: Prevoice reads
 * upward and Successors queries downward. CreateChild and CopyModelData copy work parts through
 * CopyWorkPart, which in turn copies each employment through CopyEmployment, saving every new
 * entity before linking it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHModel : NHSystemObject, IModel, IPpmNhObject<Model>
    {
        public new Model CoreObject
        {
            get { return (Model)base.CoreObject; }
        }

        public void Create(IPpmSession session, Model model)
        {
            base.Create(session, model);
        }

        public string Name
        {
            get { return CoreObject.Name; }
        }

        public DateTime CreationDate
        {
            get { return CoreObject.CreatedAt; }
        }

        public bool IsMainStream
        {
            get { return CoreObject.IsMainStream; }
        }

        public string Comment
        {
            get { return CoreObject.Comment; }
            set
            {
                CoreObject.Comment = value;
                _session.Update(CoreObject);
            }
        }

        public IObjectsList<IWorkPart> Works
        {
            get
            {
                return new PpmNHobjectsCollection<NHWorkPart, IWorkPart, WorkPart>(_session, CoreObject.WorkParts, CreateWorkPart);
            }
        }

        /// <summary>
        /// Builds an empty work part bound to this model and saves it. It then adds the part to the
        /// model and updates the model, so both sides of the link are persisted.
        /// </summary>
        private WorkPart CreateWorkPart()
        {
            var workPart = new WorkPart {Model = CoreObject};
            _session.Save(workPart);
            CoreObject.WorkParts.Add(workPart);
            _session.Update(CoreObject);
            return workPart;
        }


        public IModel Prevoice
        {
            get { return PpmNhObjectFactory<NHModel, Model>.Create(_session, CoreObject.Parent); }
        }

        public IEnumerable<IModel> Successors
        {
            get
            {
                // ToList runs the query for child models, matched by parent ID, before any
                // adapters are built; each enumeration of the result creates new adapters.
                return _session.Linq<Model>().Where(x => x.Parent.ID == CoreObject.ID).ToList().Select(x => CreateModelAdapter(x));
            }
        }

        public DateTime ActualDate
        {
            get { return CoreObject.ActualAt; }
            set
            {
                CoreObject.ActualAt = value;
                _session.Update(CoreObject);
            }
        }

        /// <summary>
        /// The child starts as a non-current side branch: it keeps the parent's ActualAt, gets the
        /// present time as CreatedAt, and receives copies of every work part.
        /// </summary>
        public IModel CreateChild(string name)
        {
            var newModel = PpmNhObjectFactory<NHModel, Model>.Create(_session);
            newModel.CoreObject.Name = name;
            newModel.CoreObject.Parent = CoreObject;
            newModel.CoreObject.IsMainStream = false;
            newModel.CoreObject.IsCurrent = false;
            newModel.CoreObject.ActualAt = CoreObject.ActualAt;
            newModel.CoreObject.CreatedAt = DateTime.Now;
            _session.SaveOrUpdate(newModel.CoreObject);

            // Work parts are copied from a snapshot list only after the new model is saved.
            CoreObject.WorkParts.ToList().ForEach(x => newModel.CoreObject.WorkParts.Add(CopyWorkPart(_session, x, newModel.CoreObject)));
            return newModel;
        }


        /// <summary>
        /// Appends copies of the source's work parts to the destination and leaves any work parts
        /// it already had in place, then saves or updates the destination.
        /// </summary>
        public static void CopyModelData(IPpmSession session, Model srcModel, Model destModel)
        {
            srcModel.WorkParts.ToList().ForEach(x => destModel.WorkParts.Add(CopyWorkPart(session, x, destModel)));
            session.SaveOrUpdate(destModel);
        }

        private static WorkPart CopyWorkPart(IPpmSession session, WorkPart src, Model model)
        {
            var dest = new WorkPart
            {
                AltAmountRational = src.AltAmountRational,
                AmountRational = src.AmountRational,
                MajorSkill = src.MajorSkill,
                Name = src.Name,
                WorkBeginAt = src.WorkBeginAt,
                WorkFinishAt = src.WorkFinishAt,
                Milestone = src.Milestone,
                Model = model
            };
            // dest is saved before its employments are copied, because each copied employment
            // refers back to it.
            session.Save(dest);
            src.Employments.ToList().ForEach(x => dest.Employments.Add(CopyEmployment(session, x, dest)));
            session.Update(dest);
            // The copy shares the source's milestone, so it is also added to that milestone's
            // WorkParts; copying a work part under milestone M leaves M holding both the original
            // and the copy.
            if (src.Milestone != null)
            {
                src.Milestone.WorkParts.Add(dest);
                session.Update(src.Milestone);
            }

            return dest;
        }

        /// <summary>
        /// The copy keeps the same worker, so the worker gains one employment for each copy made.
        /// </summary>
        private static Employment CopyEmployment(IPpmSession session, Employment src, WorkPart workPart)
        {
            var dest = new Employment
            {
                AltAmountRational = src.AltAmountRational,
                AmountRational = src.AmountRational,
                EmploymentBeginAt = src.EmploymentBeginAt,
                EmploymentFinishAt = src.EmploymentFinishAt,
                IsComplete = src.IsComplete,
                Worker = src.Worker,
                WorkPart = workPart
            };

            session.Save(dest);

            if (src.Worker != null)
            {
                // The Contains check stops the new employment from being added to the worker
                // twice.
                if (!src.Worker.Employments.Contains(dest))
                    src.Worker.Employments.Add(dest);
                session.Update(src.Worker);
            }
            return dest;
        }


        private IModel CreateModelAdapter(Model x)
        {
            return PpmNhObjectFactory<NHModel, Model>.Create(_session, x);
        }
    }
}
