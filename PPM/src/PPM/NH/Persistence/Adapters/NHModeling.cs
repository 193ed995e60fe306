/*
 * Finds and snapshots models through the session. First and Current query for the root model and
 * for the model flagged as current. The Current setter moves the current and main-stream flags
 * from the old model to the new one. Fix saves a copy of the current model as that model's child.
 */
using System.Linq;
using PPM.NH.Core;
using PPM.NH.Persistence.NHEngine;
using PPMObjects;

namespace PPM.NH.Persistence.Adapters
{
    public class NHModeling : IModeling
    {
        private readonly IPpmSession _session;

        public NHModeling(IPpmSession session)
        {
            _session = session;
        }


        public IModel First
        {
            get
            {
                // The root is the model with no parent; SingleOrDefault throws if more than one
                // exists and gives null if none does.
                var coreModel = _session.Linq<Model>().Where(x => x.Parent == null).SingleOrDefault();
                if (coreModel != null)
                    return PpmNhObjectFactory<NHModel, Model>.Create(_session, coreModel);
                return null;
            }
        }

        public IModel Current
        {
            get
            {
                var coreModel = _session.Linq<Model>().Where(x => x.IsCurrent).SingleOrDefault();
                if (coreModel != null)
                    return PpmNhObjectFactory<NHModel, Model>.Create(_session, coreModel);
                return null;
            }
            set
            {
                if (value == null)
                    throw new System.NullReferenceException("Current");
                // The flags are cleared on the old model first, so setting the same model again
                // still leaves it current, because its flags are set back to true below.
                var old = (NHModel)Current;
                if (old != null)
                {
                    old.CoreObject.IsCurrent = false;
                    old.CoreObject.IsMainStream = false;
                    _session.SaveOrUpdate(old.CoreObject);
                }
                var current = (NHModel)value;
                current.CoreObject.IsCurrent = true;
                current.CoreObject.IsMainStream = true;
                _session.Save(current.CoreObject);
            }
        }
        /// <summary>
        /// Returns the new copy: a main-stream child of the current model that carries the given
        /// comment. Its IsCurrent stays false, so Current still returns the old model.
        /// </summary>
        public IModel Fix(string comment)
        {
            var model2 = (NHModel)Current;
            _session.SaveOrUpdate(model2.CoreObject);
            return CreateModelFrom(model2, comment);
        }

        private NHModel CreateModelFrom(NHModel oldModel, string comment)
        {
            // Unlike CreateChild, this copy keeps the original CreatedAt instead of the present
            // time.
            var newModel = new Model
                        {              
                            ActualAt = oldModel.CoreObject.ActualAt,
                            Comment = comment,
                            CreatedAt = oldModel.CoreObject.CreatedAt,
                            IsCurrent = false,
                            IsMainStream = true,
                            Name = oldModel.CoreObject.Name,
                            Parent = oldModel.CoreObject
                        };
            _session.Save(newModel);
            NHModel.CopyModelData(_session, oldModel.CoreObject, newModel);       
            _session.Update(newModel);
            
            return PpmNhObjectFactory<NHModel, Model>.Create(_session, newModel);
        }

    }
}
