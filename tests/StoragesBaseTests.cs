using Storages.Base;
using Xunit;

namespace Tests
{
  public class StoragesBaseTests
  {
    [Fact]
    public void ContainerReturnsWhatWasAddedByType()
    {
      var container = new Container(new object[] { "a", 1 });
      container.Add("b");
      // The null is accepted but matches no type. GetOne returns null when no item of the asked
      // type is present.
      container.AddAll(new object[] { 2, null });
      Assert.Equal(new[] { "a", "b" }, container.GetAll<string>());
      Assert.Equal(1, container.GetOne<int>());
      Assert.Null(container.GetOne<System.Text.StringBuilder>());
    }
  }
}
