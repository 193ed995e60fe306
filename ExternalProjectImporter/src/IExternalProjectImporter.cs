using System;
using System.Collections.Generic;

namespace ExternalProjectImporter
{
    /// <summary>
    /// One project an importer offers: its ID in the source, the title shown to the user and a
    /// link to it.
    /// </summary>
    public class ExternalProject
    {
        public string ProjectId { get; set; }
        public string ProjectTitle { get; set; }
        public string ProjectUri { get; set; }
    }

    /// <summary>
    /// A source of projects: lists them and imports one into the exchange model
    /// (ProjectTrack or ProjectPlan).
    /// </summary>
    public interface IExternalProjectImporter : IDisposable
    {
        IEnumerable<ExternalProject> ProjectList { get; }
        projectType ImportProject(ExternalProject project);
    }
}
