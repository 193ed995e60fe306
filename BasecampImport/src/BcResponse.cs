/*
 * Holds one parsed XML reply and offers a typed reader for each collection kind. The constructor
 * loads the full text into an XDocument once. Each Read method checks for its expected root
 * element and returns an empty list when the root is different; otherwise it hands the matching
 * child elements to BcEntityReader.ReadList. Which reader fits depends on the command that
 * produced the reply, so callers pick the reader for the request they sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using BasecampImport.BcEntities;
using BasecampImport.BcEntities.Model;
using ExternalProjectImporter;

namespace BasecampImport
{
    internal class BcResponse
    {
        private readonly XDocument _response;

        public BcResponse(String responseText)
        {
            var reader = new StringReader(responseText);
            // DTDs are parsed but, with no resolver, external references are not fetched;
            // whitespace-only nodes are dropped, and malformed text throws XmlException.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, IgnoreWhitespace = true, XmlResolver = null };
            using (var xmlReader = XmlReader.Create(reader, settings))
            {
                _response = XDocument.Load(xmlReader);
            }
        }

        public IEnumerable<BcProject> ReadProjects()
        {
            // Element on the document only checks the root, so a reply whose root is something
            // else, such as an error document, gives an empty result and not an exception.
            if (_response.Element("projects") == null)
            {
                return new List<BcProject>();
            }
            else
            {
                // Only direct "project" children are read; other child elements are skipped.
                return BcEntityReader.ReadList<BcProject>(_response.Element("projects").Elements("project"));
            }
        }
        public IEnumerable<BcTodoList> ReadTodoLists()
        {
            if (_response.Element("todo-lists") == null)
            {
                return new List<BcTodoList>();
            }
            else
            {
                return BcEntityReader.ReadList<BcTodoList>(_response.Element("todo-lists").Elements("todo-list"));
            }
        }
        public IEnumerable<BcTodoListItem> ReadTodoListsItems()
        {
            if (_response.Element("todo-items") == null)
            {
                return new List<BcTodoListItem>();
            }
            else
            {
                return BcEntityReader.ReadList<BcTodoListItem>(_response.Element("todo-items").Elements("todo-item"));
            }
        }
        public IEnumerable<BcCompany> ReadCompanies()
        {
            if (_response.Element("companies") == null)
            {
                return new List<BcCompany>();
            }
            else
            {
                return BcEntityReader.ReadList<BcCompany>(_response.Element("companies").Elements("company"));
            }
        }
        public IEnumerable<BcPerson> ReadPeople()
        {
            if (_response.Element("people") == null)
            {
                return new List<BcPerson>();
            }
            else
            {
                return BcEntityReader.ReadList<BcPerson>(_response.Element("people").Elements("person"));
            }
        }
        /// <summary>
        /// Follows the same root check as the other readers, so a missing "milestones" root yields
        /// an empty list.
        /// </summary>
        public IEnumerable<BcMilestone> ReadMilestones()
        {
            if (_response.Element("milestones") == null)
            {
                return new List<BcMilestone>();
            }
            else
            {
                return BcEntityReader.ReadList<BcMilestone>(_response.Element("milestones").Elements("milestone"));
            }
        }
    }
}
