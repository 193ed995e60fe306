/*
 * Gives access to a projects data model and its storage, a transaction scope, and lookups that map
 * workers both ways, and projects and milestones to their stored counterparts.
 */
using System;
using PPMObjects;
using ZentaNia.Model;

namespace ZentaNia.Bridge {
	public interface IModelBridge {
		ProjectsDataModel Model { get; }
		IPProfilerStorage Storage { get;}

		IDisposable TransactionScope();
		
		IWorker GetWorkerFor(Worker wrk);
		Worker GetWorkerFor(IWorker wrk);

		IProject GetProjectFor(Project prj);

		IMilestone GetMilestoneFor(Milestone ms);
	}
}
