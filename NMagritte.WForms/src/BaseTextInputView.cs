/*
 * Wraps a text box made by a subclass and sends every edit to the TextChanged subscribers, who can
 * reject it through an out flag. A rejected edit is rolled back to the last accepted text and
 * caret position. That rollback state is kept in currentInputText and currentInputPosition.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MultilingualSupport;
using NMagritte.Views;

namespace NMagritte.WForms
{
  public abstract class BaseTextInputView : InputView, ITextView
  {
    protected TextBoxBase inputField;

    public event TextChangedDelegate TextChanged;

    /// <summary>
    /// With no subscribers, the edit counts as valid. With several subscribers, the flag the last
    /// one writes is the one that holds.
    /// </summary>
    private void InvokeTextChanged(string value, out bool valid)
    {
      bool result = true;
      var e = TextChanged;
      if (e != null)
        e(value, out result);
      valid = result;
    }

    public BaseTextInputView(Panel aPanel, ToolTip aToolTip)
      : base(aPanel, aToolTip)
    {
    }


    public string Text
    {
      get { return inputField.Text; }
      set
      {
        // This value is stored first, so that a later rejected edit rolls back to it rather than
        // to older text.
        currentInputText = value;
        Invoke(() => inputField.Text = currentInputText);
      }
    }

    public object Data { get; set; }

    string currentInputText;
    int currentInputPosition;

    /// <summary>
    /// This flag guards against re-entry. Writing inputField.Text during a rollback raises
    /// TextChanged again, and that nested call must return at once.
    /// </summary>
    bool textCorrection;
    public List<Image> Images
    {
      set
      {
      }
    }

    public string Format { get; set; }

    public override bool IsReadOnly
    {
      set
      {
        Invoke(() => inputField.ReadOnly = value);
      }
    }

    abstract protected TextBoxBase CreateTextControl();

    public override Control BuildControl()
    {
      inputField = CreateTextControl();

      inputField.Text = currentInputText;

      SubscribeForEvents();

      return inputField;
    }

    void SubscribeForEvents()
    {
      inputField.TextChanged += inputField_TextChanged;
      inputField.KeyDown += inputField_KeyDown;
      inputField.Click += inputField_Click;
    }

    /// <summary>
    /// The caret is recorded on click and key down, before a keystroke changes the text. With "12"
    /// and the caret at 2, a rejected "a" restores "12" with the caret at 2.
    /// </summary>
    void inputField_Click(object sender, System.EventArgs e)
    {
      currentInputPosition = inputField.SelectionStart;
    }
    void inputField_KeyDown(object sender, KeyEventArgs e)
    {
      currentInputPosition = inputField.SelectionStart;
    }

    void inputField_TextChanged(object sender, System.EventArgs e)
    {
      if (textCorrection) return;
      textCorrection = true;
      bool valid;
      // Text reads inputField.Text, so subscribers see the edited value.
      InvokeTextChanged(Text, out valid);
      if (valid)
      {
        currentInputText = inputField.Text;
        currentInputPosition = inputField.SelectionStart;
      }
      else
      {
        inputField.Text = currentInputText;
        inputField.SelectionStart = currentInputPosition;
      }

      textCorrection = false;
    }
  }
}
