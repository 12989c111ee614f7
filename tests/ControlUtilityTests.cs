/*
 * Checks how ControlUtility.SetControlValue and GetControlValue map one string onto each kind of
 * control. TextBox, WBTB and HtmlInputText take and give plain text. CheckBox takes and gives a
 * boolean. ListBox and CheckBoxList take and give a comma list of selected values. A Label is left
 * untouched. Each round trip shows that reading back gives what was stored, with list selections
 * in item order.
 */
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using VELVOZO.Controls;
using Xunit;

namespace VELVOZO.Tests
{
    public class ControlUtilityTests
    {
        [Fact]
        public void TextBoxAndCheckBox()
        {
            TextBox text = new TextBox();
            ControlUtility.SetControlValue(text, "标题");
            Assert.Equal("标题", text.Text);
            Assert.Equal("标题", ControlUtility.GetControlValue(text));

            CheckBox check = new CheckBox();
            ControlUtility.SetControlValue(check, "True");
            Assert.True(check.Checked);
            Assert.Equal("True", ControlUtility.GetControlValue(check));
            // Setting "no" clears a box that was checked, so the setter does more than leave
            // Checked as it was.
            ControlUtility.SetControlValue(check, "no");
            Assert.False(check.Checked);
        }

        [Fact]
        public void ListControlTakesAndGivesACommaList()
        {
            ListBox list = new ListBox();
            list.SelectionMode = ListSelectionMode.Multiple;
            list.Items.Add("1");
            list.Items.Add("2");
            list.Items.Add("3");
            // The "12" item shows that "1" in the comma list matches whole values only: "1" does
            // not also select "12".
            list.Items.Add("12");

            ControlUtility.SetControlValue(list, "3,1");
            Assert.True(list.Items[0].Selected);
            Assert.False(list.Items[1].Selected);
            Assert.True(list.Items[2].Selected);
            Assert.False(list.Items[3].Selected);
            // The getter lists the selected values in item order, so setting "3,1" reads back as
            // "1,3".
            Assert.Equal("1,3", ControlUtility.GetControlValue(list));

            // An empty string clears every selection and reads back as an empty string.
            ControlUtility.SetControlValue(list, "");
            Assert.Equal("", ControlUtility.GetControlValue(list));

            CheckBoxList languages = new CheckBoxList();
            languages.Items.Add("zh-cn");
            languages.Items.Add("en-us");
            // Several items can be checked from one comma list, which here holds language codes.
            ControlUtility.SetControlValue(languages, "zh-cn,en-us");
            Assert.True(languages.Items[0].Selected);
            Assert.True(languages.Items[1].Selected);
        }

        [Fact]
        public void WBTBAndHtmlControl()
        {
            WBTB editor = new WBTB();
            ControlUtility.SetControlValue(editor, "<b>简体</b>");
            Assert.Equal("<b>简体</b>", editor.Text);
            Assert.Equal("<b>简体</b>", ControlUtility.GetControlValue(editor));

            HtmlInputText input = new HtmlInputText();
            ControlUtility.SetControlValue(input, "abc");
            Assert.Equal("abc", input.Value);
            Assert.Equal("abc", ControlUtility.GetControlValue(input));
        }

        [Fact]
        public void ControlTypeNotNamedIsLeftAlone()
        {
            Label label = new Label();
            label.Text = "x";
            ControlUtility.SetControlValue(label, "y");
            Assert.Equal("x", label.Text);
            // A control type the utility does not handle reads back as an empty string, not as its
            // own Text.
            Assert.Equal("", ControlUtility.GetControlValue(label));
        }
    }
}
