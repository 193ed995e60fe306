using System;
using System.Collections.Generic;

namespace PPM.NH.Core
{
	/// <summary>
	/// Модель
	/// </summary>
	public class Model : SystemObject
	{
		/// <summary>
		/// Создает объект Model
		/// </summary>
		public Model()
		{
			// The list is always non-null; its private setter means outside code can only change
			// its contents.
			WorkParts = new List<WorkPart>();
		}
		/// <summary>
		/// Имя
		/// </summary>
		public virtual string Name
		{
			get; set;
		}
		/// <summary>
		/// Дата создания
		/// </summary>
		public virtual DateTime CreatedAt
		{
			get; set;
		}
		/// <summary>
		/// Дата актуальности
		/// </summary>
		public virtual DateTime ActualAt
		{
			// The actuality date is stored separately from CreatedAt and is not derived from it.
			get; set;
		}
		/// <summary>
		/// Является основной
		/// </summary>
		public virtual bool IsMainStream
		{
			// Nothing here keeps IsMainStream or IsCurrent true for only one model.
			get; set;
		}
		/// <summary>
		/// Является текущей
		/// </summary>
		public virtual bool IsCurrent
		{
			get; set;
		}
		/// <summary>
		/// Комментарий
		/// </summary>
		public virtual string Comment
		{
			get; set;
		}
		/// <summary>
		/// Системная модель
		/// </summary>
		public virtual Model Parent
		{
			// Parent may be null for a root model, and nothing here prevents cycles.
			get; set;
		}
		/// <summary>
		/// Коллекци объемов работ
		/// </summary>
		public virtual IList<WorkPart> WorkParts
		{
			get; protected set;
		}
	}
}
