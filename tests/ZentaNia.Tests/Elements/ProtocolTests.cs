/*
 * Checks the protocol log. Entries go in order into the innermost open section. A
 * ProtocolSectionScope opens a section and completes it when disposed. An error attaches to the
 * last entry of its section, or becomes an entry of its own when the section is empty. FindError
 * returns the first error written.
 */
using System;
using System.Linq;
using ZentaNia.Elements;
using Xunit;

namespace ZentaNia.Tests.Elements
{
    public class ProtocolTests
    {
        [Fact]
        public void EntriesGoIntoTheOpenSectionInOrder()
        {
            var p = Protocol.Open("import");
            p.WriteEntry("a");
            // Between its creation and its disposal, the scope's section is where entries go.
            using (new ProtocolSectionScope(p, "section"))
                p.WriteEntry("b");
            p.WriteEntry("c");
            p.Close();

            // The section shows among the top-level entries under its title.
            Assert.Equal(new[] { "a", "section", "c" }, p.Children.Select(x => x.Message));
            var section = (ComplexProtocolEntry)p.Children[1];
            Assert.Equal(new[] { "b" }, section.Children.Select(x => x.Message));
            Assert.True(section.IsCompleted && p.IsCompleted);
            // A completed section refuses further entries.
            Assert.Throws<InvalidOperationException>(() => section.AddEntry(new ProtocolEntry("late")));
        }

        [Fact]
        public void ErrorsAttachToTheLastEntryAndTheFirstIsFound()
        {
            var p = Protocol.Open("import");
            p.WriteEntry("a");
            Assert.False(p.HasError);
            using (new ProtocolSectionScope(p, "project 1"))
                p.WriteError(new FailMessage("no server", "check the address"));
            using (new ProtocolSectionScope(p, "project 2"))
            {
                p.WriteEntry("step");
                // Attaches to the preceding step entry as its Details.
                p.WriteError(new FailMessage("bad data", ""));
                // That entry already carries an error, so a second one is refused.
                Assert.Throws<InvalidOperationException>(() => p.WriteError(new FailMessage("again", "")));
            }

            Assert.True(p.HasError);
            // The first error wins over the later one.
            Assert.Equal("no server", p.FindError().What);
            Assert.Equal("no server", ((ComplexProtocolEntry)p.Children[1]).Children.Single().Message);
            var step = (ProtocolEntry)((ComplexProtocolEntry)p.Children[2]).Children.Single();
            Assert.Equal("bad data", step.Details.What);
        }
    }
}
