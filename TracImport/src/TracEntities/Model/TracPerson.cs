namespace TracImport.TracEntities.Model
{
    /// <summary>
    /// A person named on the tracker's tickets (owner or reporter); the name is the only thing known.
    /// </summary>
    public class TracPerson
    {
        public string Name { get; set; }

        public TracPerson(string name)
        {
            Name = name;
        }
    }
}
