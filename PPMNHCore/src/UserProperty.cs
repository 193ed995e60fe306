using System;

namespace PPM.NH.Core
{
	/// <summary>
	/// Абстрактное пользовательское свойство
	/// </summary>
	public abstract class UserProperty : Entity
	{
		/// <summary>
		/// Имя свойства
		/// </summary>
		public virtual string Name
		{
			get; set;
		}
		/// <summary>
		/// Значение свойства
		/// </summary>
		public virtual string Value
		{
			get; set;
		}
		/// <summary>
		/// Базовый объект с которым ассоциировано свойство
		/// </summary>
		public virtual IHasUserProperties CoreObject
		{
			get; set;
		}
	}

	/// <summary>
	/// Абстрактное пользовательское свойство
	/// </summary>
	/// <typeparam name="T">Тип объекта с котрым ассоциировано свойство</typeparam>
	public abstract class UserProperty<T> : UserProperty
	  where T : IHasUserProperties
	{
		/// <summary>
		/// Объект с которым ассоциировано свойство
		/// </summary>
		public virtual T Object
		{
			// The getter casts CoreObject to T. If CoreObject was set through the base property to
			// a different type, this throws InvalidCastException.
			get { return (T)this.CoreObject; }
			// The setter writes to the shared CoreObject so that the typed and untyped views stay
			// the same.
			set { this.CoreObject = value; }
		}
	}
}
