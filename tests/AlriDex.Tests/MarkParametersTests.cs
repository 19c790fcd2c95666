/*
 * Tests MarkParametersWithFramingLayer.Apply. It writes mark, framing and framing layer values
 * into an element's string parameters, and writes the wood grade only when its second argument is
 * true.
 */
using AlriDex.Revit.FramingExtensions4D;
using Autodesk.Revit.DB;
using Xunit;

namespace AlriDex.Tests
{
    public class MarkParametersTests
    {
        /// <summary>
        /// Each member lives in its own new document, with the given string parameters already set.
        /// </summary>
        private static Element NewMember(params (string, string)[] parameters)
        {
            var document = new Document();
            var member = document.Add(new Element());
            TestModel.SetParameters(member, parameters);
            return member;
        }

        private static string Value(Element element, string name) => element.LookupParameter(name).AsString();

        [Fact]
        public void Apply_WritesFramingLayerAndMark_AndTheWoodGradeOnlyWhenAsked()
        {
            var member = NewMember(("Mark", ""), ("Framing", ""), ("Framing Layer", ""), ("FM Wood Grade", "C16"));
            var marks = new MarkParametersWithFramingLayer { Mark = "S1", Framing = "Stud", FramingLayer = "Core", FmWoodGrade = "C24" };

            // Without the second argument the existing C16 grade is kept.
            TestModel.InTransaction(member.Document, () => marks.Apply(member));
            Assert.Equal(new[] { "S1", "Stud", "Core", "C16" },
                new[] { Value(member, "Mark"), Value(member, "Framing"), Value(member, "Framing Layer"), Value(member, "FM Wood Grade") });

            // Passing true also writes FmWoodGrade, replacing C16 with C24.
            TestModel.InTransaction(member.Document, () => marks.Apply(member, true));
            Assert.Equal("C24", Value(member, "FM Wood Grade"));
        }

        [Fact]
        public void Apply_SkipsNullValuesAndMissingOrReadOnlyParameters()
        {
            var member = NewMember(("Framing", "Old"));
            member.AddParameter("Mark", StorageType.String, isReadOnly: true);

            // Only Mark has a value here. The null Framing must leave Old in place, and the
            // read-only Mark parameter must stay null without Apply throwing.
            TestModel.InTransaction(member.Document, () => new MarkParametersWithFramingLayer { Mark = "S1" }.Apply(member));

            Assert.Equal("Old", Value(member, "Framing"));
            Assert.Null(Value(member, "Mark"));
        }
    }
}
