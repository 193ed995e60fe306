/*
 * Builds WPF flow-document blocks that present query results: a list of employees, and works
 * grouped by project. Each name becomes a link inline that carries a session URI and the open-link
 * command. Small extension methods wrap inlines into paragraphs and paragraphs into lists. A
 * Section subclass returns itself from its add methods, so nested sections can be built in one
 * expression.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using ZentaNia.Bridge;
using ZentaNia.Controls;
using ZentaNia.Display;
using ZentaNia.Elements;
using ZentaNia.Model;
using ZentaNia.Core;

namespace ZentaNia.Views
{
	/// <summary>
	/// Класс статических методов для форматирования результа запросов.
	/// </summary>
	public static class FlowFormatter
	{
        private class SectionChunk : Section
        {
            public SectionChunk Add(Block b)
            {
                Blocks.Add(b);
                return this;
            }

            public SectionChunk AddRange(IEnumerable<Block> blocks)
            {
                Blocks.AddRange(blocks);
                return this;
            }
        }

        private static SectionChunk CreateSection()
        {
            return new SectionChunk();
        }

        public static Paragraph ToParagraph(this Inline inl)
        {
            return new Paragraph(inl);
        }

        /// <summary>
        /// The inlines are moved into one paragraph in enumeration order; an empty sequence yields
        /// an empty paragraph.
        /// </summary>
        public static Paragraph ToParagraph(this IEnumerable<Inline> inl)
        {
            Paragraph result = new Paragraph();
            result.Inlines.AddRange(inl);
            return result;
        }

        /// <summary>
        /// Each paragraph becomes its own list item, in input order.
        /// </summary>
        public static List WrapToList(this IEnumerable<Paragraph> ps)
        {
            List result = new List();
            result.ListItems.AddRange(ps.Select(p=> new ListItem(p)));
            return result;
        }

        public static Block FormatEmployeesList(IEnumerable<Worker> workers)
        {
            // Each worker yields its link followed by a line break, so the single paragraph ends
            // with a trailing break; an empty input gives an empty paragraph.
            IOrderedEnumerable<Worker> workersNames = workers.Distinct().OrderBy(x => x.Name);
            return
                workersNames.SelectMany(
                    e => new List<Inline>
                             {
                                     FormatAsReference
                                         (e), new LineBreak()
                             }).
                    ToParagraph();
        }

        public static Block FormatAsProjectAndWorks(IEnumerable<Employment> emps)
        {
            // Works are deduplicated before grouping, so a work reached through several
            // employments appears once. For example, employments on W1, W1 and W2, all in project
            // P, give one group P containing W1 and W2. Groups keep the order in which their
            // projects first appear.
            var wpGroups = emps.Select(x => x.Work).Distinct().ToLookup(x => x.Project);
            // With no works, a "not engaged" paragraph replaces the otherwise empty section.
            if(!wpGroups.Any()) return EmployeeNotEngagedBlock();
            
            // Each project becomes a subsection: a paragraph with the project link, followed by a
            // list with one link per work.
            return CreateSection().AddRange(
                wpGroups.Select(p =>
                    CreateSection()
                        .Add(FormatAsReference(p.Key).ToParagraph())
                        .Add(p.Select(w =>
                                      FormatAsReference(w).ToParagraph()).
                                 WrapToList())));
        }

        private static Block EmployeeNotEngagedBlock()
        {
            var p = new Paragraph();
            // The text is the converter's nominative word with its first letter capitalized,
            // followed by the no-count indicator string.
            var converter = App.Me.TryFindResource("EmployeeCaseConverter") as FormatWordConverter;
        	var data = Strings.UpperFirst(converter.Nominative);
            p.Inlines.Add(data);
            p.Inlines.Add(StringTable.WorkerTooltipCountIndicatorNo);
            return p;
        }

        private static Inline FormatAsReference(Worker e)
        {
            // The built inline carries the worker's session URI as its Tag, together with the
            // OpenLink command.
            var cellUrl = new CellUrlBuilder {
                Tag = Navigation.CreateSessionURI(e), 
                Command = Commands.Get(Commands.Names.OpenLink)
            };
            return cellUrl.Build(e.Name) as Inline;
        }

        public static Inline FormatAsReference(Project proj)
        {
            var cellUrl = new CellUrlBuilder {Tag = Navigation.CreateSessionURI(proj), Command = Commands.Get(Commands.Names.OpenLink)};
            return cellUrl.Build(proj.Name) as Inline;
        }

        public static Inline FormatAsReference(WorkPart wp)
        {
            var cellUrl = new CellUrlBuilder {Tag = Navigation.CreateSessionURI(wp), Command = Commands.Get(Commands.Names.OpenLink)};
            // Works are labelled with VisibleName, whereas workers and projects use Name.
            return cellUrl.Build(wp.VisibleName) as Inline;
        }
	}
}
