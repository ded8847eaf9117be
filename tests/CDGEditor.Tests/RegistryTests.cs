namespace CDGEditor.Tests
{
    using System.Drawing;
    using Xunit;

    public class RegistryTests
    {
        [Fact]
        public void ValuesComeBackAsTheTypeOfTheDefault()
        {
            Registry registry = new Registry("Tests");
            registry.SetValue("name", "logo");
            registry.SetValue("flag", true);
            registry.SetValue("count", 42);
            registry.SetValue("list", new[] { "a", "b" });
            registry.SetValue("point", new Point(10, 20));
            registry.SetValue("ratio", 1.5f);
            Assert.Equal("logo", registry.GetValue("name", ""));
            Assert.Equal(true, registry.GetValue("flag", false));
            Assert.Equal(42, registry.GetValue("count", 0));
            Assert.Equal(new[] { "a", "b" }, registry.GetValue("list", new string[0]));
            Assert.Equal(new Point(10, 20), registry.GetValue("point", new Point()));
            Assert.Equal(1.5f, registry.GetValue("ratio", 0f));
        }

        [Fact]
        public void AbsentEntriesGiveTheDefaultOrNullForAnArray()
        {
            Registry registry = new Registry("Tests");
            Assert.Equal("none", registry.GetValue("absent", "none"));
            Assert.Equal(new Point(1, 2), registry.GetValue("absent", new Point(1, 2)));
            Assert.Null(registry.GetValue("absent", new string[0]));
        }
    }
}
