/*
 * Exercises the XmlSection readers and the TypeBool value types on small XML pages built in
 * memory. Section parses a string and wraps its root element, and each test then reads child
 * elements by name. The tests check the enabled flag and value of each item, plus the SQL
 * condition or description text the item produces. Together they pin down how a CheckBox and
 * TextBox pair becomes a filter, which inputs fall back to defaults, and how text values are
 * quoted and joined.
 */
using System.Xml;
using ObtaTia.DocumentLibrary;
using Xunit;

namespace ObtaTia.Tests
{
    public class ConfigurationXmlTests
    {
        /// <summary>
        /// Wraps the document element, so the names passed to the readers are children of the root,
        /// such as Source under Page.
        /// </summary>
        private static XmlSection Section(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            return new XmlSection(document.DocumentElement);
        }

        [Fact]
        public void ItemValuesAreReadFromTheirCheckBoxTextAndIndex()
        {
            XmlSection section = Section(@"<Page>
                <Source><CheckBox>True</CheckBox><TextBox>Print</TextBox></Source>
                <GroupBy><CheckBox>False</CheckBox><TextBox>User</TextBox><Index>2</Index></GroupBy>
                <Size><CheckBox>True</CheckBox><TextBox>12</TextBox><Operator>&gt;=</Operator></Size>
                <logs>Application,System</logs></Page>");

            TypeBoolString source = section.ReadStringBoolEx("Source", null);
            Assert.True(source.Enabled);
            Assert.Equal("Print", source.Value);
            // For GroupBy the integer comes from the Index element (2), not from the TextBox text.
            Assert.Equal(2, section.ReadInt("GroupBy", 0));
            Assert.False(section.ReadIndexBool("GroupBy", 0).Enabled);
            // The Operator element carries >= (escaped as &gt;= in the XML), so the value 12
            // becomes a clause with a leading AND, ready to append to a WHERE.
            Assert.Equal(" AND Param9 >= 12", section.ReadIntBoolOp("Size", 5).AddCondition("Param9"));
            Assert.Equal("Application,System", section.ReadString("logs", ""));
            // On a pair element, ReadBool reads its CheckBox.
            Assert.True(section.ReadBool("Source", false));
        }

        [Fact]
        public void MissingOrEmptyValuesGiveTheDefaultsAndNoFilter()
        {
            XmlSection section = Section(@"<Page><Name><CheckBox>True</CheckBox><TextBox>(none)</TextBox></Name>
                <Empty><CheckBox>True</CheckBox><TextBox></TextBox></Empty><Count>x</Count></Page>");

            // A TextBox equal to the given none text counts as disabled although its CheckBox is
            // True. An empty TextBox is disabled by the Ex reader but stays enabled through
            // ReadStringBool.
            Assert.False(section.ReadStringBoolEx("Name", "(none)").Enabled);
            Assert.False(section.ReadStringBoolEx("Empty", null).Enabled);
            Assert.True(section.ReadStringBool("Empty", null).Enabled);
            // The text x is not a number, so the default 7 comes back. A section wrapping null
            // also returns its default, 3, for a missing item.
            Assert.Equal(7, section.ReadInt("Count", 7));
            Assert.Equal(3, new XmlSection(null).ReadIntBool("Missing", 3).Value);
            // A missing item yields an empty condition, so appending it leaves a WHERE clause
            // unchanged.
            Assert.Equal(string.Empty, section.ReadStringBoolEx("Missing").AddCondition("Computer"));
        }

        [Fact]
        public void TextFiltersQuoteValuesAndJoinSeveralWithOr()
        {
            // The apostrophe is doubled inside the quoted literal.
            Assert.Equal(" AND Computer = 'O''Neil'", new TypeBoolString(true, "O'Neil").AddCondition("Computer"));
            // A semicolon separates values. Print stays an equality, while the star in Sec*
            // becomes a LIKE pattern using % with an explicit backslash escape. The two are joined
            // with OR inside parentheses, and AddFieldCondition adds no leading AND.
            Assert.Equal("(Source = 'Print' OR Source LIKE 'Sec%' ESCAPE '\\')", new TypeBoolString(true, "Print; Sec*").AddFieldCondition("Source"));
            Assert.Equal(string.Empty, new TypeBoolString(false, "Print").AddCondition("Source"));
            Assert.Equal(" AND EventID = 10", new TypeBool<int>(true, 10).AddCondition("EventID"));
        }

        [Fact]
        public void DescriptionsShowOnlyEnabledValues()
        {
            Assert.Equal(string.Empty, new TypeBoolString(false, "x").AddConditionDescription("Source: "));
            Assert.Contains("Source: Print", new TypeBoolString(true, "Print").AddConditionDescription("Source: "));
            // The expected text shows the caption filled in first, leaving {0} for the operator
            // and value, so 5 with > reads Bytes sent = > 5.
            Assert.Contains("Bytes sent = > 5", new TypeBoolOp<int>(true, 5, ">").AddConditionDescription("Bytes sent", "{0} = {{0}}"));
            // Through the base TypeBool<string>, the format holds {0} for the value itself.
            Assert.Contains("Server = srv", ((TypeBool<string>)new TypeBoolString(true, "srv")).AddConditionDescription("Server = {0}"));
        }
    }
}
