/*
 * Forwards the model, the storage and every entity lookup of IModelBridge to a wrapped bridge, but
 * opens transactions itself and reports when they end. TransactionScope creates a private scope
 * over Model.NewTransaction. Disposing that scope raises ScopeDisposed on the wrapper before the
 * inner transaction is disposed.
 */
using System;
using ZentaNia.Model;
using SPEC = PPMObjects;
using ZentaNia.Core;

namespace ZentaNia.Bridge
{
    internal class ModelBridgeWrapper 
        : IModelBridge
    {
        private IModelBridge _bridge;

        public ModelBridgeWrapper(IModelBridge otherBridge)
        {
            // The argument is checked with Contract.IsNotNull before it becomes the target of
            // every forwarding member.
            Contract.IsNotNull(otherBridge);
            this._bridge = otherBridge;
        }

        #region IModelBridge Members

        public ProjectsDataModel Model
        {
            get { return _bridge.Model; }
        }

        public SPEC.IPProfilerStorage Storage
        {
            get { return _bridge.Storage; }
        }

        public IDisposable TransactionScope()
        {
            // The transaction is opened on this.Model, which is the wrapped bridge's model, and
            // not through _bridge.TransactionScope, so the end of the scope stays observable here.
            var wrapper = new TransactionScopeWrapper(this.Model);
            // The end of each scope is relayed as ScopeDisposed from this wrapper rather than from
            // the scope object.
            wrapper.Disposed += (a,b) => RaiseScopeDisposed();
            return wrapper;
        }

        #endregion

        #region ISpecialBridge Members

        public event EventHandler ScopeDisposed;

        private void RaiseScopeDisposed() 
        { 
            // Does nothing when no handler is attached.
            if (ScopeDisposed != null) 
                ScopeDisposed(this, EventArgs.Empty); 
        }

        public SPEC.IWorker GetWorkerFor(Worker wrk)
        {
            return this._bridge.GetWorkerFor(wrk);
        }

        public SPEC.IProject GetProjectFor(Project prj)
        {
            return this._bridge.GetProjectFor(prj);
        }

        public SPEC.IMilestone GetMilestoneFor(Milestone ms)
        {
            return this._bridge.GetMilestoneFor(ms);
        }

        public Worker GetWorkerFor(SPEC.IWorker wrk)
        {
            return this._bridge.GetWorkerFor(wrk);
        }

        #endregion

        private class TransactionScopeWrapper : IDisposable
        {
            private IDisposable _internalTransaction;
            public event EventHandler Disposed;

            public TransactionScopeWrapper(ProjectsDataModel m)
            {
                this._internalTransaction = m.NewTransaction();
            }

            #region IDisposable Members

            /// <summary>
            /// Listeners are notified first, and only then is the inner transaction disposed.
            /// </summary>
            public void Dispose()
            {
                if (Disposed != null)
                    Disposed(this, EventArgs.Empty);
                if (_internalTransaction != null)
                    _internalTransaction.Dispose();
            }

            #endregion
        }
    }
}
