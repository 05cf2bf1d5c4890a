/*
 * Builds two requests through the main form's editors, saves them to a file and opens that file in
 * a new form. It checks that selecting a list item loads that request's fields, and that deleting
 * one removes it from both the file object and the list.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace HttpPoster.Tests
{
    public class RequestFileTests : TestBase
    {
        [Fact]
        public void RequestsAreSavedOpenedAgainAndDeleted()
        {
            string path = Path.Combine(Dir, "requests.xml");
            using (var form = new HttpPoster())
            {
                form.Show();
                foreach (var (title, repeat) in new[] { ("first", 2), ("second", 3) })
                {
                    Field<TextBox>(form, "editTitle").Text = title;
                    Field<NumericUpDown>(form, "numRepeat").Value = repeat;
                    // The position -1 is passed when a variable is added as a new entry; each
                    // request gets a variable named after its repeat count.
                    Call(form, "SetVariable", new HttpReqVariable { Name = "v" + repeat, InitVal = "1" }, -1);
                    Call(form, "addReqButton_Click");
                }
                var file = Field<HttpRequestFile>(form, "requestFile");
                // The form's request file is pointed at a known path before saving, so the second
                // form can open it.
                file.FileName = path;
                file.SaveFile();
            }

            using (var form = new HttpPoster())
            {
                form.Show();
                Call(form, "OpenRequestFile", path);
                var list = Field<ListView>(form, "listRequests");
                Assert.Equal(new[] { "first", "second" }, new[] { list.Items[0].Text, list.Items[1].Text });

                list.Items[1].Selected = true;
                Assert.Equal("second", Field<TextBox>(form, "editTitle").Text);
                Assert.Equal(3, Field<NumericUpDown>(form, "numRepeat").Value);
                var variables = Field<ListView>(form, "listVariables");
                // The second request carries both v2 and v3, because the variable added for the
                // first request was still in the editor when the second was added.
                Assert.Equal(new[] { "v2", "v3" }, new[] { variables.Items[0].Text, variables.Items[1].Text });

                list.Items[0].Selected = true;
                // Deleting asks for confirmation, and CloseDialogs answers it with OK.
                string text = CloseDialogs(() => Call(form, "deleteReqButton_Click"), DialogResult.OK);
                Assert.Equal(string.Format(Properties.Resources.IDS_MSG_DEL1, "first") + "\n", text);
                Assert.Equal("second", Assert.Single(Field<HttpRequestFile>(form, "requestFile").HttpReqests).Title);
                Assert.Single(list.Items);
            }
        }
    }
}
