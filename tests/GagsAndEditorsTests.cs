using System.Windows.Forms;
using Domain.Menus;
using MenuItem = Domain.Menus.MenuItem;
using MVP.Observables;
using Normeno.PriroNia.MonitoringClientControls;
using Normeno.PriroNia.MonitoringClientControls.PreferencesControls.MenuControls;
using Xunit;

namespace Tests
{
  public class GagsAndEditorsTests
  {
    static T Find<T>(Control owner, string name) where T : Control
    {
      return (T)owner.Controls.Find(name, true)[0];
    }

    [Fact]
    public void PasswordChangingFormRefusesAShortOrUnconfirmedPasswordAndAcceptsAGoodOne()
    {
      using (var form = new PasswordChangingForm { Login = "cashier" })
      {
        var password = Find<TextBox>(form, "passwordTextBox");
        var confirmation = Find<TextBox>(form, "confirmationTextBox");
        var ok = Find<Button>(form, "okButton");

        password.Text = "abc12";
        confirmation.Text = "abc12";
        form.DialogResult = DialogResult.OK;
        Assert.False(ok.Enabled);
        Assert.False(form.IsGoodPassword());

        password.Text = "abc123";
        confirmation.Text = "abc124";
        Assert.False(ok.Enabled);
        Assert.False(form.IsGoodPassword());

        confirmation.Text = "abc123";
        Assert.True(ok.Enabled);
        Assert.True(form.IsGoodPassword());
        Assert.Equal("abc123", form.NewPassword);

        form.DialogResult = DialogResult.Cancel;
        Assert.False(form.IsGoodPassword());
      }
    }

    [Fact]
    public void ProviderMenuItemViewMovesTheItemToTheChosenGroupAndReportsIt()
    {
      var menu = new PointMenu();
      menu.MainGroup = new RootMenuItem(menu);
      var first = new GroupMenuItem(menu) { Id = 101, Name = "first" };
      var second = new GroupMenuItem(menu) { Id = 102, Name = "second" };
      var provider = new ProviderMenuItem(menu) { Id = 7, Name = "provider" };
      first.Items.Add(provider);
      menu.MainGroup.MainMenu.Items.Add(first);
      menu.MainGroup.MainMenu.Items.Add(second);

      using (var view = new ProviderMenuItemView())
      {
        MenuItem movedItem = null, newGroup = null;
        view.GroupChanged += (item, group) => { movedItem = item; newGroup = group; };
        view.Model = Model.On<MenuItem>(provider);

        var groups = Find<ComboBox>(view, "groupComboBox");
        Assert.Equal(3, groups.Items.Count);
        Assert.Equal(1, groups.SelectedIndex);

        groups.SelectedIndex = 2;

        Assert.Same(second, provider.Parent);
        Assert.DoesNotContain(provider, first.Items);
        Assert.Same(provider, movedItem);
        Assert.Same(second, newGroup);
      }
    }
  }
}
