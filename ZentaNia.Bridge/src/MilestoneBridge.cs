/*
 * Copies a model Milestone's name, ArtifactID system tag and planned and actual finish dates to
 * and from a specification milestone. ReloadProperties fills the target from the source, and
 * SaveProperties writes the target back.
 */
using ZentaNia.Model;
using SPEC = PPMObjects;

namespace ZentaNia.Bridge
{
    internal class MilestoneBridge :
        ObjectBridge<Milestone, SPEC.IMilestone>
    {
        public MilestoneBridge(Milestone ms, 
            System.Func<SPEC.IMilestone> msFactory,
            IModelBridge bridge) 
            : base(ms, msFactory, bridge)
        {
            // The saver registered under ArtifactID writes the target's ArtifactID back into the
            // source's system tag, the reverse of the read in ReloadProperties.
            this.RegisterSaver("ArtifactID", () => 
            {
                this.Source.SetSystemTag("ArtifactID", this.Target.ArtifactID);
            });
        }

        protected override void ReloadProperties()
        {
            this.Target.Name = this.Source.Name;
            this.Target.ArtifactID = this.Source.GetSystemTag("ArtifactID");
            // Due date comes from the plan read with SelectedModel, as does the fact date below.
            this.Target.DueDate = this.Source[SelectedModel].Plan.Finish;
            var final = this.Source[SelectedModel].Fact.Finish;
            this.Target.FactDate = final.Date2Nullable();
        }

        protected override void SaveProperties()
        {
            this.Source.Name = this.Target.Name;
            // Both finish dates are written to the one object fetched with SelectedModel, matching
            // the two reads in ReloadProperties.
            var ws = this.Source[SelectedModel];
            ws.Plan.Finish = this.Target.DueDate;
            ws.Fact.Finish = this.Target.FactDate.Nullable2Date();
        }
    }
}
