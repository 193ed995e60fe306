/*
 * Static entry points that open a storage path through ModelBridge.Open and return its model, its
 * storage, or the bridge itself. They also provide extension methods that find a model worker's or
 * project's stored object by matching ObjectID against the stored ID.
 */
using PPMObjects;
using System.Linq;

namespace ZentaNia.Bridge
{
  

   
  
 
    public static class PersistentBridge
    {
        public static ZentaNia.Model.ProjectsDataModel OpenStorage(string storagePath)
        {
            // Only the model is returned, and the bridge that holds the storage is not kept.
            return ModelBridge.Open(storagePath).Model;
        }


        public static void OpenStorage(string storagePath, out ZentaNia.Model.ProjectsDataModel model, out IPProfilerStorage stg)
        {
             IModelBridge br = OpenBridge( storagePath);

             model = br.Model;
             stg = br.Storage;
        }


        public static IWorker GetSource(this ZentaNia.Model.Worker w, IPProfilerStorage stg)
        {
            // Single throws if no stored worker, or more than one, has the worker's ObjectID.
            return stg.Workers.Single(x => x.ID == w.ObjectID);
        }

        public static IProject GetSource(this ZentaNia.Model.Project p, IPProfilerStorage stg)
        {
            return stg.Projects.Single(x => x.ID == p.ObjectID);
        }

        public static IModelBridge OpenBridge(string storagePath)
        {
            return ModelBridge.Open(storagePath);
        }
    }
}
