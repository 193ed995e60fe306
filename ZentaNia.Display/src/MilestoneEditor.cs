/*
 * Edits a milestone's name, due date and completion date through EditEmployments calls that take
 * the data source's undo manager, so each edit goes through it; each setter acts only when the new
 * value differs, then raises a change notification.
 */
using System;
using ZentaNia.Calculation;
using ZentaNia.Model;
using ZentaNia.Elements;

namespace ZentaNia.Display
{
	/// <summary>
	/// Редактор вехи
	/// </summary>
	public class MilestoneEditor: ModelItemEditor<Milestone>
	{
		/// <summary>
		/// имя вехи
		/// </summary>
		public string Name
		{
			get { return BaseObject.Name; }
			set
			{
				if (BaseObject.Name != value)
				{
					EditEmployments.ChangeName(DataSource.UndoManager, BaseObject, value);
					SaveAndModified("Name");
				}
			}
		}

		/// <summary>
		/// Планируемая дата выполнения
		/// </summary>
		public DateTime DueDate
		{
			get { return BaseObject.DueDate; }
			set
			{
				if (BaseObject.DueDate != value)
				{
					EditEmployments.ChangeDueDate(DataSource.UndoManager, BaseObject, value);
					SaveAndModified("DueDate");
				}
			}
		}

		/// <summary>
		/// Фактическая дата выполнения
		/// </summary>
		public DateTime? FactDate
		{
			get { return BaseObject.FactDate; }
			set
			{
				// Nullable comparison, so null to a date or a date to null counts as a change.
				if (BaseObject.FactDate != value)
				{
					EditEmployments.ChangeFactDate(DataSource.UndoManager, BaseObject, value);
					SaveAndModified("FactDate");
				}
			}
		}

		/// <summary>
		/// Указывает на заершённость работ к вехе
		/// </summary>
		public bool IsPerfomed
		{
			get { return BaseObject.IsPerfomed; }
			set
			{
				if (IsPerfomed != value)
				{
					// Performed state is stored as the fact date: true writes DataSource.Today,
					// false writes null.
					EditEmployments.ChangeFactDate(DataSource.UndoManager, BaseObject, value ? DataSource.Today : (DateTime?)null);
					Modified("IsPerfomed");
				}
			}
		}
		/// <summary>
		/// Hands the milestone, its diagram item and display data to the base editor.
		/// </summary>
		public MilestoneEditor(Milestone baseObject, DiagramDataItem baseDiagram, ObjectsDisplayData dataSource)
			: base(baseObject, baseDiagram, dataSource)
		{ }
	}
}
