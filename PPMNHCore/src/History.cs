namespace PPM.NH.Core
{
	/// <summary>
	/// Значение свойства с комментарием
	/// </summary>
	public class History : Timeline
	{
		/// <summary>
		/// Комментарий
		/// </summary>
		public virtual string Comment
		{
			// This adds a free-text note on top of Timeline's effective date.
			get; set;
		}
	}
}
