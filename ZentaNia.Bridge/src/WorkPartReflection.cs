/*
 * Mirrors one persistent work part into a model work part and then keeps the persistent side in
 * step with edits made to the model. The constructor copies the ID, name, skill and every
 * persistent employment into an empty model part, and only then subscribes to the model's property
 * changes and to its Target collection. From then on, added and removed employments and changes to
 * Name, Skill or Milestone are written back inside a bridge transaction scope. This continues
 * until Dispose unsubscribes.
 */
using System;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using PPMObjects;
using ZentaNia.Core;
using ZentaNia.Model;
using ZentaNia.Calculation;
using System.Collections.Generic;

namespace ZentaNia.Bridge
{
	internal class WorkPartReflection : IDisposable
	{
        /// <summary>
        /// Supplies transaction scopes and maps model workers and milestones to their persistent
        /// counterparts.
        /// </summary>
        private readonly IModelBridge _bridge;

        public Model.WorkPart ModelWorkPart { get; private set; }
        public PPMObjects.IWorkPart PersistentWorkPart { get; private set; }

        /// <summary>
        /// Missing values get defaults: with no Begin or End the range becomes DateTime.MinValue to
        /// DateTime.MaxValue, and a missing IsCompleted becomes false. GetData runs once, after all
        /// employments are added.
        /// </summary>
        private void LoadEmployments(Func<IWorker, Worker> resolveEmployee)
        {
			ModelWorkPart.ID = this.PersistentWorkPart.ID;
			ModelWorkPart.Name = this.PersistentWorkPart.Name;
			ModelWorkPart.Skill = this.PersistentWorkPart.MajorSkill;

			foreach (IEmployment ipe in this.PersistentWorkPart.Employments)
			{
			    var x = ModelWorkPart.Add(ipe.ArtifactID, resolveEmployee(ipe.Employer)
                                , new WorkAmount(ipe.Amount, ipe.AltAmount), ipe.Begin ?? DateTime.MinValue, ipe.End ?? DateTime.MaxValue, 
                                ipe.IsCompleted ?? false);
			    // Copying the persistent ID lets RemoveEmployments later find the persistent
			    // employment by the model employment's ID.
			    x.ID = ipe.ID;
			}

            ModelWorkPart.GetData();
        }
        
        /// <summary>
        /// Создать привязку рабочей части модели к рабочей части персистентной модели.
        /// </summary>
        /// <param name="sourceWP">Рабочая часть модели.</param>
        /// <param name="targetWP">Рабочая часть персистентной модели.</param>
        /// <param name="resolveEmployee">Поиск сотрудника модели по сотруднику персистентной модели.</param>
        /// <param name="bridge">Мост между моделями.</param>
        public WorkPartReflection(WorkPart sourceWP, IWorkPart targetWP
			, Func<IWorker, Worker> resolveEmployee
			, IModelBridge bridge)
        {
			Contract.IsNotNull(sourceWP);
			Contract.IsNotNull(targetWP);
			Contract.IsNotNull(bridge);
			Contract.IsNotNull(resolveEmployee);
			// The model part must start with no employments, so the loaded set is exactly the
			// persistent one.
			Contract.IsTrue(sourceWP.Employments.Count == 0);

            _bridge = bridge;

			ModelWorkPart = sourceWP;
            PersistentWorkPart = targetWP;
			LoadEmployments(resolveEmployee);
            // Subscribing after loading means the Add calls made while loading never reach
            // Employments_CollectionChanged.
            AdviseEvents();
		}

        ~WorkPartReflection()
        {
            Dispose(false);
        }

        #region events

        private void AdviseEvents()
        {
            this.ModelWorkPart.PropertyChanged += OnModelWorkPropertyChanged;
            this.ModelWorkPart.Target.CollectionChanged +=Employments_CollectionChanged;
        }

        private void UnadviseEvents()
        {
            this.ModelWorkPart.PropertyChanged -= OnModelWorkPropertyChanged;
            this.ModelWorkPart.Target.CollectionChanged -= Employments_CollectionChanged;
        }

        /// <summary>
        /// A Replace carries both lists, and additions are written before removals. A Reset carries
        /// neither list, so nothing is written.
        /// </summary>
        private void Employments_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                AddEmployments(e.NewItems.Cast<Employment>());
            }
            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                RemoveEmployments(e.OldItems.Cast<Employment>());
            }
        }

        /// <summary>
        /// All removals in one batch share a single transaction scope, and each is looked up by the
        /// ID shared between the model and the persistent employment.
        /// </summary>
        private void RemoveEmployments(IEnumerable<Employment> iEnumerable)
        {
            using (this._bridge.TransactionScope())
            {
                foreach (string employmentID in iEnumerable.Select(x => x.ID))
                {
                    this.PersistentWorkPart.Employments.Remove(employmentID);
                }
            }
        }

        /// <summary>
        /// Hours goes to Amount and Tasks to AltAmount, which mirrors the WorkAmount built from
        /// Amount and AltAmount in LoadEmployments.
        /// </summary>
        private void AddEmployments(IEnumerable<Employment> iEnumerable)
        {
            using (this._bridge.TransactionScope())
            {
                foreach (Employment emp in iEnumerable)
                {
                    // определить соответстующий сотрудник превсистентной модели
                    IWorker worker = emp.Employee == null ? null : _bridge.GetWorkerFor(emp.Employee);
                     
                    // создать занятость персистентной модели
                    var employmentNew = this.PersistentWorkPart.Employments.Add(worker);
                    employmentNew.ArtifactID = emp.ArtifactID;
                    employmentNew.IsCompleted = emp.IsCompleted;
                    employmentNew.Begin = emp.Range.First;
                    employmentNew.End = emp.Range.Last;
                    employmentNew.Amount = emp.Amount.Hours;
                    employmentNew.AltAmount = emp.Amount.Tasks;
                    
                    // виртуальной модели записать Id
                    emp.ID = employmentNew.ID;
                }
            }
        }

        /// <summary>
        /// Only Name, Skill and Milestone are written back, each in its own transaction scope. Any
        /// other property name is ignored.
        /// </summary>
        private void OnModelWorkPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case "Name":
                    using (this._bridge.TransactionScope())
                    {
                        this.PersistentWorkPart.Name = this.ModelWorkPart.Name;
                    }
                    break;
                case "Skill":
                    using (this._bridge.TransactionScope())
                    {
                        this.PersistentWorkPart.MajorSkill = this.ModelWorkPart.Skill;
                    }
                    break;
                case "Milestone":
                    using (this._bridge.TransactionScope())
                    {
                        // The model milestone is translated by the bridge before it is stored.
                        this.PersistentWorkPart.TargetMilestone = this._bridge.GetMilestoneFor(this.ModelWorkPart.Milestone);
                    }
                    break;
            }
            
        }

        #endregion
        
        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

	    /// <summary>
	    /// Only the disposing path unsubscribes; the finalizer does not touch the event handlers.
	    /// </summary>
	    protected virtual void Dispose(bool isDisposing)
	    {
            if (isDisposing)
            {
                this.UnadviseEvents();
            }
	    }
        #endregion
	}
}
