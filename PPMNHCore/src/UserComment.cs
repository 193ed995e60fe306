using System;

namespace PPM.NH.Core
{
	/// <summary>
	/// Комментарий пользователя
	/// </summary>
	public class UserComment : Entity
	{
		/// <summary>
		/// Дата и время комментария
		/// </summary>
		public virtual DateTime CommentDate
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
		/// Объект пользовательского интерфейса с которым связан комментарий
		/// </summary>
		public virtual SystemObject SystemObject
		{
			// This back-reference must match the owner's UserComments list.
			get; set;
		}
	}
}
