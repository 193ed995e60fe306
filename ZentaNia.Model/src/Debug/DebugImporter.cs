/*
 * Imports one XML file as a project. ProjectList yields a single ExternalProject whose id and URI
 * are the file's full path. ImportProject opens that path and reads the root element's name to
 * choose between ProjectTrack and ProjectPlan. It then deserializes the file with XmlSerializer
 * and returns the object as projectType, with DTDs prohibited and no resolver set. Dispose holds
 * no resources and does nothing.
 */
using System;
using System.Collections.Generic;
using ExternalProjectImporter;
using ZentaNia.Core;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Xml;

namespace ZentaNia.Debug
{
    public class DebugImporter : IExternalProjectImporter, IDisposable
    {
        private FileInfo _myFile;

        public DebugImporter(String filePath)
        {
            _myFile = new FileInfo(filePath);
        }

        /// <summary>
        /// FileMode.Create makes a new file or truncates an existing one, so any earlier content at
        /// savePath is replaced by the serialized object.
        /// </summary>
        static void Serialize<T>(object o, String savePath)
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));
            using (var fs = File.Open(savePath, FileMode.Create, FileAccess.Write))
                ser.Serialize(fs, o);
        }

        static T Deserialize<T>(XmlReader xr)
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));
            return (T)ser.Deserialize(xr);
        }

        public projectType ImportProject(ExternalProject project)
        {
            object result = null;
            // OpenRead throws at once if the file is missing or locked. The stream itself is not
            // read, because the readers below open the path on their own.
            using (File.OpenRead(project.ProjectId))
            {
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                var reader = XmlReader.Create(project.ProjectId, settings);
                // The root name is taken from a second reader, so `reader` is still at the start
                // of the document when it is deserialized. Any root other than "ProjectTrack" is
                // read as a ProjectPlan.
                if (XElement.Load(XmlReader.Create(project.ProjectId, settings)).Name == typeof(ProjectTrack).Name)
                {
                    result = Deserialize<ProjectTrack>(reader);
                }
                else
                    result = Deserialize<ProjectPlan>(reader);
            }
            // `as` gives null when the deserialized object is not a projectType.
            return result as projectType;
        }

        public IEnumerable<ExternalProject> ProjectList
        {
            get
            {
                // The list always holds exactly one entry, built from the file given to the
                // constructor.
                yield return new ExternalProject()
                {
                    ProjectId = _myFile.FullName,
                    ProjectTitle = _myFile.Name,
                    ProjectUri = _myFile.FullName
                };
            }
        }


        public void Dispose()
        {
        }
    }
}
