namespace JiraImport
{
    /// <summary>
    /// Server version: Jira4 pages its issues through JQL, Jira3 loads them with one text search;
    /// Undefined asks the server at connection.
    /// </summary>
    public enum JiraVersion
    {
        Undefined,
        Jira3,
        Jira4
    }

    /// <summary>
    /// Called after each page of issues with the page's size; true stops loading further pages.
    /// </summary>
    public delegate bool JiraIssuesSelectPageComplete(int pageSize);
}
