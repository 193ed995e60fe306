/*
 * Ties a project employments model to a persistent model and a bridge, and on construction fills
 * the model by calling its GetData. Dispose(true) drops both references, while the finalizer takes
 * the same path with false, which in this class clears nothing.
 */
using System;
using PPMObjects;
using ZentaNia.Model;
using ZentaNia.Core;

namespace ZentaNia.Bridge
{
    // *******************
    //  Project
    // *******************
	internal class ProjectWorksReflection : IDisposable
    {
        private readonly IModelBridge _bridge;

        /// <summary>
        /// Reads through ProjectDiagram, so after Dispose has set that property to null this getter
        /// throws.
        /// </summary>
        private Project Project { get { return this.ProjectDiagram.Project; } }
        
		public ZentaNia.Model.ProjectEmploymentsModel ProjectDiagram { get; private set; }
		public PPMObjects.IModel PersistentModel { get; private set; }

        private void LoadWorkSet()
        {
            ProjectDiagram.GetData();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                this.ProjectDiagram = null;
                this.PersistentModel = null;
            }
        }
        
        public ProjectWorksReflection(ZentaNia.Model.ProjectEmploymentsModel projWorks
            , IModel targetModel
			, IModelBridge bridge)
        {
			// All three arguments are checked before any property is set.
			Contract.IsNotNull(projWorks);
			Contract.IsNotNull(targetModel);
			Contract.IsNotNull(bridge);

            _bridge = bridge;
            this.ProjectDiagram = projWorks;
            this.PersistentModel = targetModel;
            // Must run after ProjectDiagram is assigned, since LoadWorkSet calls GetData on it.
            this.LoadWorkSet();
        }

        ~ProjectWorksReflection()
        {
            // Passing false leaves the managed references alone during finalization.
            this.Dispose(false);
        }
    }
}
