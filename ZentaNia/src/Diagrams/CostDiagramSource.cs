/*
 * Flags a cost diagram for redraw when the display's current level, the calculation mode, the
 * default calendar, the inactive-employee setting or any worker's efficiency changes, by routing
 * each of these weak events into the base class's HasChange update.
 */
using Core = ZentaNia.Core;
using Weak = ZentaNia.Core.Weak;
using Calc = ZentaNia.Calculation;
using Disp = ZentaNia.Display;

namespace ZentaNia.Diagrams
{
	public class CostDiagramSource : DiagramSourceBase
	{
		public Disp.ObjectsDisplayData Odd { get; set; }
		public CostDiagramSource(Disp.ObjectsDisplayData odd)
		{
			Core.Contract.IsNotNull(odd);
			Odd = odd;
			(_Updater = new Weak.EventReceiver((x, y) => UpdateHasChange())).Ping();
			AddTrigger(odd.Triggers["CurrentLevel"]);
			AddTrigger(odd.Model.Options.CalculationModeChanged);
			AddTrigger(odd.Model.Options.DefaultCalendar.Triggers.anyChange);
			AddTrigger(odd.ModelView.IsShowInactiveEmployeesTrigger);
			AddTrigger(new WorkersUpdater(odd.Model.Workers).WorkersEfficiencyChanged);

		}
	}
}
