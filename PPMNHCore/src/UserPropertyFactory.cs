namespace PPM.NH.Core
{
	/// <summary>
	/// Фабрика пользовательских свойств
	/// </summary>
	public static class UserPropertyFactory
	{
		/// <summary>
		/// Создает пользовательское свойство и добавляет его к
		/// набору свойств объекта
		/// </summary>
		/// <typeparam name="T">Тип объекта, для которого будет создано свойство</typeparam>
		/// <param name="entity">Сущность с которой ассоциировано свойство</param>
		/// <returns>Созданное свойство</returns>
		public static T CreateProperty<T>(IHasUserProperties<T> entity) where T : UserProperty, new()
		{
			// The new property's Object is not set here, so the caller must link it back to the
			// entity.
			var nUP = new T();
			// This throws if entity is null. Calling it twice adds two separate properties, even
			// when they share a name.
			entity.UserProperties.Add(nUP);
			return nUP;
		}
	}
}
