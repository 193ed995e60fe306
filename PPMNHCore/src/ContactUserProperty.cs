namespace PPM.NH.Core
{
	/// <summary>
	/// Пользовательское свойство контакта
	/// </summary>
	public class ContactUserProperty : UserProperty<Contact>
	{

	}
}
