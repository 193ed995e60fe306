/*
 * Exposes a single .mpp file as an importable external project. The constructor fixes the absolute
 * path and rejects a missing file, ProjectList reports that one file as the only project, and
 * ImportProject hands the project's URI to MppLoader to build the result.
 */
using System;
using System.Collections.Generic;
using ExternalProjectImporter;
using System.IO;

namespace MppImporter {
    public class MppFileImporter : IExternalProjectImporter, IDisposable {
        private readonly String _mppFilePath;
        public MppFileImporter(String mppFilePath) {
            // Resolving to a full path makes the ID and URI independent of the working directory.
            this._mppFilePath = Path.GetFullPath(mppFilePath);
            if (!(new FileInfo(this._mppFilePath)).Exists) {
                throw new ExternalImportException(ExceptionEvent.FileNotExists);
            }
        }

        public IEnumerable<ExternalProject> ProjectList {
            get {
                var project = new ExternalProject {
                    ProjectId = this._mppFilePath,
                    ProjectUri = this._mppFilePath,
                    ProjectTitle = Path.GetFileNameWithoutExtension(this._mppFilePath)
                };
                // Exactly one project, whose ID and URI are both the file path.
                yield return project;
            }
        }

        public projectType ImportProject(ExternalProject project) {
            // A fresh loader reads the file on every call.
            var loader = new MppLoader(project.ProjectUri);
            return loader.Load();
        }

        public void Dispose() {
        }
    }
}
